// Stand-in for the Unity engine's immediate-mode GUI: draws nothing, records each call for the host.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
		public string name;
		public int fontSize;
		public float fixedWidth, fixedHeight;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public static class GUI
	{
		public static GUISkin skin;
		// What each call of the last frame drew: what, rect (origin top-left), text and style name.
		public static readonly List<(string what, Rect rect, string text, string style)> Record = new List<(string, Rect, string, string)>();

		public static void Box(Rect position, string text, GUIStyle style) => Record.Add(("Box", position, text, style.name));
		public static void Label(Rect position, string text, GUIStyle style) => Record.Add(("Label", position, text, style.name));
		public static void DrawTexture(Rect position, Texture image) => Record.Add(("Texture", position, image.name, ""));

		// A click's release in the rect clicks the first button drawn there, and is used up.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Record.Add(("Button", position, text, style.name));
			if (Engine.release is Vector2 point && position.Holds(point))
			{
				Engine.release = null;
				return true;
			}
			return false;
		}
	}
}
