// Stand-in for the Unity engine's immediate-mode GUI (UnityEngine.dll), not Unity itself: nothing is drawn;
// what OnGUI drew this frame is kept for the host to show, and a button is pressed when the host clicks its text.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin;
		public static Color color = Color.white;
		public static int depth;

		// host's part: the texts drawn this frame, and the alpha that each texture was drawn with
		public static readonly List<string> texts = new List<string>();
		public static readonly List<float> alphas = new List<float>();

		public static void Label(Rect position, string text)
		{
			texts.Add(text);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			texts.Add(text);
		}

		public static void Box(Rect position, string text)
		{
			texts.Add(text);
		}

		public static bool Button(Rect position, string text)
		{
			texts.Add(text);
			return Host.clicked != null && text == Host.clicked;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			alphas.Add(color.a);
		}

		public static void BeginGroup(Rect position)
		{
		}

		public static void EndGroup()
		{
		}
	}

	public class GUISkin : Object
	{
	}

	public class GUIStyle
	{
	}
}
