// Stand-in for the Unity engine's input, time, screen, application and saved settings, fed by the host through Engine.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { Return, Escape, Space }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Engine.key == key;
		public static bool anyKeyDown => Engine.key != null || Engine.press != null;
		public static float GetAxis(string axisName) => Engine.Axes.TryGetValue(axisName, out float value) ? value : 0;
		public static int touchCount => Engine.Touches.Count;
		public static Touch GetTouch(int index) => Engine.Touches[index];
	}

	public static class Time
	{
		/// <summary>
		/// Nothing in this stub reads timeScale; in Unity it scales Time.time and deltaTime.
		/// </summary>
		public static float timeScale = 1;
		/// <summary>
		/// Every frame lasts a fixed 0.02 s in this stub, whereas Unity measures each frame.
		/// </summary>
		public static float deltaTime => 0.02f;
		public static float time => Engine.frame * deltaTime;
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public enum RuntimePlatform { WindowsEditor, Android }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static void LoadLevel(int index) => Engine.pendingLevel = index;
		public static void OpenURL(string url) => Engine.Say("opened " + url);

		// Settings are written when the game quits, as the engine does.
		public static void Quit()
		{
			PlayerPrefs.Save();
			Engine.Quitting = true;
			Engine.Say("quit");
		}
	}

	public enum AndroidActivityIndicatorStyle { InversedLarge }

	public static class Handheld
	{
		/// <summary>
		/// This stub's body is empty, whereas on Android Unity sets the style that
		/// StartActivityIndicator shows.
		/// </summary>
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() => Engine.Say("activity indicator started");
	}

	// Values last in the file that the host names, read back by Open at the next start.
	public static class PlayerPrefs
	{
		static string file;
		static Dictionary<string, string> values = new Dictionary<string, string>();

		public static void Open(string path)
		{
			file = path;
			values = File.Exists(path) ? File.ReadLines(path).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
		}

		public static string GetString(string key) => values.TryGetValue(key, out string value) ? value : "";
		public static void SetString(string key, string value) => values[key] = value;
		public static void Save() => File.WriteAllLines(file, values.Select(p => p.Key + "\t" + p.Value));
	}
}
