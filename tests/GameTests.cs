using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from the menu that example/ builds, with a new settings file, and plays it as a user would.
public class GameTests
{
	/// <summary>
	/// GetTempFileName makes an empty file, so PlayerPrefs.Open reads no settings and each fact
	/// starts from the defaults.
	/// </summary>
	readonly string prefs = Path.GetTempFileName();

	public GameTests()
	{
		Engine.Said.Clear();
		Engine.Touches.Clear();
		Engine.Axes.Clear();
		Engine.FixedStep = true;
		Application.platform = RuntimePlatform.Android;
		GameManagerz.Mission_Success = false;
		Scenes.Start(prefs);
		Engine.Step();
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++) Engine.Step();
	}

	/// <summary>
	/// Runs a frame to find the first drawn rect with that style, then clicks its centre; a rect at
	/// (100, 50) sized 200 by 80 is clicked at (200, 90).
	/// </summary>
	static void Click(string style)
	{
		Engine.Step();
		var r = GUI.Record.First(l => l.style == style).rect;
		Engine.Click(r.x + r.width / 2, r.y + r.height / 2);
	}

	static string[] Drawn()
	{
		Engine.Step();
		return GUI.Record.Select(l => l.style).ToArray();
	}

	static Transform Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name)?.transform;

	/// <summary>
	/// Loads the game directly and holds a left finger: it begins at (200, 200), left of the 640
	/// midpoint, and moves 100 pixels up, the joystick's full radius, so forward input is 1 and
	/// stays 1 while the finger is held.
	/// </summary>
	static void Walk(int frames)
	{
		Engine.Load(1);
		Engine.Finger(1, TouchPhase.Began, 200, 200);
		Engine.Finger(1, TouchPhase.Moved, 200, 300);
		Frames(frames);
	}

	/// <summary>
	/// A right finger, begun past the midpoint, moves 20 pixels each frame; the joystick clamps
	/// that drag to 1 per frame.
	/// </summary>
	static void Turn(int frames)
	{
		Engine.Finger(2, TouchPhase.Began, 1000, 400);
		for (int i = 1; i <= frames; i++) Engine.Finger(2, TouchPhase.Moved, 1000 + 20 * i, 400);
	}

	[Fact]
	public void MainMenuDrawsItsButtonsAndABlinkingHighlight()
	{
		Assert.Equal(new[] { "", "title", "play", "help", "more games", "settings", "light on" }, Drawn());
		Frames(55);
		Assert.Equal("light off", GUI.Record.Last().style);
	}

	[Fact]
	public void PlayStartsTheIndicatorAndLoadsTheGame()
	{
		Click("play");
		// Skip(2) passes the first two lines, which were said while the menu was built.
		Assert.Equal(new[] { "activity indicator started", "played click" }, Engine.Said.Skip(2).Take(2));
		Assert.Contains("loaded level 1", Engine.Said);
		Assert.NotNull(Find("Player"));
	}

	[Fact]
	public void SettingsFlipMusicAndSoundAndTheSoundSettingLasts()
	{
		Assert.Equal("True", PlayerPrefs.GetString("Sound Status"));
		Click("settings");
		Assert.Contains("panel", Drawn());
		Click("music off");
		Assert.Equal("True", PlayerPrefs.GetString("Music On"));
		Click("music on");
		Assert.Equal("False", PlayerPrefs.GetString("Music On"));
		Assert.True(Find("MusicOff").gameObject.activeSelf);
		Click("sound on");
		Click("back");
		Assert.Equal(3, Engine.Said.Count(s => s == "played click"));
		Assert.Contains("play", Drawn());
		// Quitting saves the settings to the temporary file and Start reads them back, so the
		// sound setting must survive the restart.
		Application.Quit();
		Scenes.Start(prefs);
		Engine.Step();
		Assert.Equal("False", PlayerPrefs.GetString("Sound Status"));
	}

	[Fact]
	public void HelpShowsItsTextUntilTheNextKey()
	{
		Click("help");
		Assert.Contains(GUI.Record, l => l.text == "help");
		Engine.Key(KeyCode.Space);
		Engine.Step();
		Assert.DoesNotContain(GUI.Record, l => l.text == "help");
		Assert.Contains(GUI.Record, l => l.style == "play");
	}

	[Fact]
	public void MoreGamesOpensTheStore()
	{
		Click("more games");
		Assert.Contains(Engine.Said, s => s.StartsWith("opened https://play.google.com/store/"));
	}

	[Fact]
	public void BackKeyTogglesAnExitPromptThatTakesOverTheMenu()
	{
		Click("settings");
		Engine.Key(KeyCode.Escape);
		Assert.Equal(new[] { "panel", "text", "yes", "no" }, Drawn());
		Engine.Key(KeyCode.Escape);
		Assert.Contains("back", Drawn());
		Engine.Key(KeyCode.Escape);
		Click("no");
		Assert.Contains("back", Drawn());
		Engine.Key(KeyCode.Escape);
		Click("yes");
		Assert.True(Engine.Quitting);
		Assert.Contains("quit", Engine.Said);
	}

	[Fact]
	public void LeftFingerWalksForwardAndRightFingerTurnsPlayerAndCamera()
	{
		Walk(50);
		var player = Find("Player");
		Assert.Equal(new Vector3(0, 0, 6.12f).ToString(), player.position.ToString());
		Turn(1);
		Assert.True(player.rotation.y > 0);
		Assert.True(Find("Camera").rotation.y > 0);
	}

	[Fact]
	public void GatesSwapTheirScreensAndTheFirstLowersTheBarrier()
	{
		Walk(50);
		Assert.True(PlayerPick.Gate_bool);
		Assert.True(Find("ON_Screen1").gameObject.activeSelf);
		Assert.False(Find("Off_Screen1").gameObject.activeSelf);
		Assert.Single(Engine.Said, "played gate open");
		float z = Find("Barrier").rotation.z;
		Assert.True(z < -0.0015f);
		Frames(50);
		Assert.Equal(z, Find("Barrier").rotation.z);
		Assert.True(PlayerPick.Gate_bool2);
		Assert.True(Find("ON_Screen2").gameObject.activeSelf);
		Assert.False(Find("Off_Screen2").gameObject.activeSelf);
		Assert.Equal(2, Engine.Said.Count(s => s == "played gate open"));
	}

	[Fact]
	public void HostageAreaStartsTheGirlWalking()
	{
		Walk(150);
		Turn(10);
		Frames(90);
		Assert.True(GameManagerz.Mission_Success);
		Assert.Equal(2, Engine.Said.Count(s => s == "played pickup"));
		Assert.NotEqual(new Vector3(4, 0, 32).ToString(), Find("Girl").position.ToString());
	}

	[Fact]
	public void HealthBoxRefillsHealthAndIsDestroyed()
	{
		// Health is lowered first so that the refill to 1000 shows.
		PlayerHealthbar.playerHealth = 400;
		Walk(150);
		Assert.Equal(1000, PlayerHealthbar.playerHealth);
		Assert.Null(Find("Helathbox"));
		Assert.Contains("played pickup", Engine.Said);
	}

	[Fact]
	public void CameraFollowsInFrontOfTheWallAimsAheadAndDrawsTheReticle()
	{
		Engine.Load(1);
		Engine.Step();
		Assert.InRange(Find("Camera").position.z, -1.9f, 0);
		Walk(50);
		Vector3 player = Find("Player").position, cam = Find("Camera").position;
		Assert.Equal(new Vector3(1.3f, 1.1f, player.z - 2.4f).ToString(), cam.ToString());
		Assert.True(Find("AimTarget").position.z >= cam.z + 5);
		// The 32 by 32 reticle is centred on the 1280 by 720 screen: (1280 - 32) / 2 = 624 and
		// (720 - 32) / 2 = 344.
		Assert.Contains(GUI.Record, l => l.text == "reticle" && l.rect.x == 624 && l.rect.y == 344);
		Application.platform = RuntimePlatform.WindowsEditor;
		Engine.Axes["Mouse X"] = 1;
		Frames(10);
		Assert.True(Find("Camera").rotation.y > 0);
	}

	[Fact]
	public void CameraHoldsItsVerticalLimitAndTakesOnlyAnAimFingerBegunOnTheRight()
	{
		Engine.Load(1);
		Engine.Finger(3, TouchPhase.Began, 100, 400);
		// Finger 3 began at x 100, on the left half, so moving it to the right side must not turn
		// the camera.
		Engine.Finger(3, TouchPhase.Moved, 1000, 400);
		Engine.Finger(3, TouchPhase.Moved, 1100, 400);
		Assert.Equal(0, Find("Camera").rotation.y);
		Application.platform = RuntimePlatform.WindowsEditor;
		Engine.Axes["Mouse Y"] = 1;
		Frames(100);
		// With no yaw, a quaternion's x is the sine of half its pitch, so -sin 40° means the
		// camera stops at -80 degrees however long Mouse Y is held.
		Assert.Equal(-Math.Sin(40 * Math.PI / 180), Find("Camera").rotation.x, 4);
		Application.platform = RuntimePlatform.Android;
		// Touches that begin and end in frames without a fixed step still take and release the aim.
		Engine.FixedStep = false;
		Engine.Finger(4, TouchPhase.Began, 1000, 400);
		Engine.Finger(4, TouchPhase.Ended, 1000, 400);
		Engine.Finger(5, TouchPhase.Began, 1000, 400);
		Engine.FixedStep = true;
		// Finger 4 has ended, so finger 5's 20-pixel drag in a frame with the fixed step must turn
		// the camera.
		Engine.Finger(5, TouchPhase.Moved, 1020, 400);
		Assert.True(Find("Camera").rotation.y > 0);
	}

	[Fact]
	public void StoryIsTypedALetterEveryFewFrames()
	{
		Engine.Load(1);
		Engine.Step();
		string first = GUI.Record.Last().text;
		Frames(30);
		// Ten more letters in 30 frames is one letter every 3 frames, which is 0.06 s at 0.02 s a
		// frame.
		Assert.Equal(first.Length + 10, GUI.Record.Last().text.Length);
		Frames(1000);
		string whole = GUI.Record.Last().text;
		// By now the story is complete, so ten more frames must add nothing.
		Frames(10);
		Assert.EndsWith("the president's daughter.", GUI.Record.Last().text);
		Assert.Equal(whole, GUI.Record.Last().text);
	}
}
