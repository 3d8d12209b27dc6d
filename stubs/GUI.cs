// Stand-in for the Unity engine's immediate-mode GUI (UnityEngine.dll), not Unity itself: nothing is drawn;
// what OnGUI drew this frame is kept for the host to show, and a button is pressed when the host clicks its text.
// Of layout, only a group's clipping: what starts outside the current group's width or height is not drawn.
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

		static Rect? group;

		public static void Label(Rect position, string text)
		{
			Draw(position, text);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Draw(position, text);
		}

		public static void Box(Rect position, string text)
		{
			Draw(position, text);
		}

		public static bool Button(Rect position, string text)
		{
			return Draw(position, text) && Host.clicked != null && text == Host.clicked;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			alphas.Add(color.a);
		}

		public static void BeginGroup(Rect position)
		{
			group = position;
		}

		/// <summary>
		/// Groups do not nest in this stub, unlike Unity: EndGroup clears whatever group is open.
		/// </summary>
		public static void EndGroup()
		{
			group = null;
		}

		static bool Draw(Rect position, string text)
		{
			if (group != null && (position.x >= group.Value.width || position.y >= group.Value.height))
				return false;
			texts.Add(text);
			return true;
		}
	}

	public class GUISkin : Object
	{
	}

	public class GUIStyle
	{
	}
}
