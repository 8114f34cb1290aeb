// Stand-in for the Unity engine: immediate-mode GUI. Nothing is drawn; each pass's labels and buttons are kept for
// the host to read, and a button is pressed when the host taps inside it (GUI coordinates, y down).
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor
	{
		MiddleCenter
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
	}

	public class GUISkin
	{
		public Font font;
		public GUIStyle button = new GUIStyle();
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		internal static Vector2? tap;
		internal static List<string> pass = new List<string>();
		internal static List<string> lastPass = new List<string>();

		public static bool Button(Rect position, string text)
		{
			return Button(position, text, skin.button);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			pass.Add("button \"" + text + "\" " + position);
			return tap.HasValue && position.Contains(tap.Value);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			pass.Add("label \"" + text + "\" " + position);
		}
	}
}
