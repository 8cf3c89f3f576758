// The program's start: does the engine's part for the two scenes and runs frames as the commands on standard input say.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Builds the menu against PlayerPrefs.txt, then treats each input line as one command until
	/// the game quits or the input ends.
	/// </summary>
	public static void Main()
	{
		Scenes.Start("PlayerPrefs.txt");
		string line;
		while (!Engine.Quitting && (line = Console.ReadLine()) != null)
		{
			// Text after # is a note.
			try
			{
				// A blank line leaves no words, so words[0] throws IndexOutOfRangeException and
				// the line is reported as unreadable.
				Run(line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries));
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
			{
				// Unknown commands, bad numbers, unknown enum names and missing words all end up
				// here; the loop goes on with the next line.
				Console.WriteLine("cannot read: " + line);
			}
		}
		// The input's end closes the game.
		if (!Engine.Quitting) Application.Quit();
	}

	/// <summary>
	/// Invariant culture, so 0.5 parses the same whatever the machine's locale.
	/// </summary>
	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	static void Run(string[] words)
	{
		switch (words[0])
		{
			case "frames":
				// Stops early if a frame quits the game; a count of zero or less runs no frames.
				for (int i = int.Parse(words[1]); i > 0 && !Engine.Quitting; i--) Engine.Step();
				break;
			case "click":
				Engine.Click(Number(words[1]), Number(words[2]));
				break;
			case "key":
				Engine.Key(Enum.Parse<KeyCode>(words[1], true));
				break;
			case "touch":
				Engine.Finger(int.Parse(words[1]), Enum.Parse<TouchPhase>(words[2], true), Number(words[3]), Number(words[4]));
				break;
			case "screen":
				Screen.width = int.Parse(words[1]);
				Screen.height = int.Parse(words[2]);
				break;
			case "platform":
				Application.platform = Enum.Parse<RuntimePlatform>(words[1], true);
				break;
			case "axis":
				// The axis name may hold spaces: every word between the command and the last is
				// joined, so "axis Mouse X 1" sets "Mouse X" to 1.
				Engine.Axes[string.Join(" ", words[1..^1])] = Number(words[^1]);
				break;
			case "show":
				var thing = Engine.Objects.FirstOrDefault(o => o.name == words[1]);
				Console.WriteLine(thing == null ? "no object " + words[1] : $"{thing.name} active={thing.activeSelf} position={thing.transform.position} rotation={thing.transform.rotation}");
				break;
			case "gui":
				foreach (var (what, r, text, style) in GUI.Record)
					Console.WriteLine(FormattableString.Invariant($"{what} ({r.x:0.##}, {r.y:0.##}, {r.width:0.##}, {r.height:0.##}) \"{text?.Replace("\n", "\\n")}\" {style}"));
				break;
			default:
				throw new FormatException();
		}
	}
}
