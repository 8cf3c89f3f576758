// The engine's part for the game's two scenes, built in code from the real classes in src/: missing art is a blank
// texture, sounds are clips with a name, and there are no scene files.
using System.Linq;
using UnityEngine;

public static class Scenes
{
	// Opens the settings file, registers the menu and the game under the indices that MenuScriptz loads, and loads the menu.
	public static void Start(string prefsFile)
	{
		PlayerPrefs.Open(prefsFile);
		Engine.Scenes[0] = Menu;
		Engine.Scenes[1] = Game;
		Engine.Load(0);
	}

	static void Menu()
	{
		var menu = new GameObject("Menu");
		menu.AddComponent<AudioSource>();
		var script = menu.AddComponent<MenuScriptz>();
		script.mainMenuBG = Blank("background", 1280, 720);
		script.helpText = Blank("help", 1280, 720);
		script.mySkin = Skin("", "play", "settings", "more games", "help", "light on", "light off", "sound on", "sound off",
			"back", "music off", "music on", "panel", "yes", "no", "text", "title");
		script.btn_click = new AudioClip { name = "click" };
		script.musicOff = Place("MusicOff", 0, 0, 0, false);
	}

	// The player starts at the origin facing +z with the wall behind it; the gates and the health box lie straight
	// ahead, the hostage area ahead and to the right.
	static void Game()
	{
		var joystick = new GameObject("Joystick");
		joystick.AddComponent<JoystickTouchCS>();
		var player = new GameObject("Player") { layer = 8 };
		player.AddComponent<CharacterController>();
		player.AddComponent<AudioSource>();
		player.AddComponent<Player>().joystick = joystick;
		var pick = player.AddComponent<PlayerPick>();
		pick.Pickup_sound = new AudioClip { name = "pickup" };
		pick.GateOpen_sound = new AudioClip { name = "gate open" };
		pick.Off_Screen1 = Place("Off_Screen1", -3, 2, 6, true);
		pick.ON_Screen1 = Place("ON_Screen1", -3, 2, 6, false);
		pick.Off_Screen2 = Place("Off_Screen2", -3, 2, 12, true);
		pick.ON_Screen2 = Place("ON_Screen2", -3, 2, 12, false);
		var girl = Place("Girl", 4, 0, 32, true).AddComponent<PatrolBehavior>();
		girl.enabled = false;
		girl.waypoints = new[] { Place("Waypoint1", 7, 0, 32, true).transform, Place("Waypoint2", 4, 0, 35, true).transform };
		pick.Girl_Script = girl;
		var cam = Place("Camera", 0, 1, -2, true).AddComponent<ShooterCamTouch>();
		cam.player = player.transform;
		cam.aimTarget = Place("AimTarget", 0, 1, 5, true).transform;
		cam.reticle = Blank("reticle", 32, 32);
		new GameObject("Story").AddComponent<TypeWritter>().guiSkin = Skin(Enumerable.Repeat("", 13).Append("story").ToArray());
		Box("MainGate", 0, 6, new Vector3(4, 2, 1));
		Box("MainGate2", 0, 12, new Vector3(4, 2, 1));
		Box("Helathbox", 0, 18, new Vector3(1, 1, 1));
		Box("GirlArea", 4, 30, new Vector3(4, 2, 4));
		Place("Barrier", 2, 1, 8, true).AddComponent<RightBarrier>();
		var wall = Place("Wall", 0, 1, -2, true).AddComponent<Collider>();
		wall.size = new Vector3(10, 4, 0.2f);
	}

	// A trigger box tagged and named for its zone, on the layer that the camera's ray ignores.
	static void Box(string tag, float x, float z, Vector3 size)
	{
		var zone = Place(tag, x, 0, z, true);
		zone.tag = tag;
		zone.layer = LayerMask.NameToLayer("Ignore Raycast");
		var box = zone.AddComponent<Collider>();
		box.isTrigger = true;
		box.size = size;
	}

	static GameObject Place(string name, float x, float y, float z, bool active)
	{
		var thing = new GameObject(name);
		thing.transform.position = new Vector3(x, y, z);
		thing.SetActive(active);
		return thing;
	}

	static Texture2D Blank(string name, int width, int height) => new Texture2D(width, height) { name = name };

	static GUISkin Skin(params string[] names) => new GUISkin { customStyles = names.Select(n => new GUIStyle { name = n }).ToArray() };
}
