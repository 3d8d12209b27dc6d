// Stand-in for the Unity engine's player services (UnityEngine.dll), not Unity itself: input, time, screen
// and levels come from Host; an address to open is only recorded.
namespace UnityEngine
{
	public static class Input
	{
		public static bool GetButtonDown(string buttonName)
		{
			return Host.down.Contains(buttonName);
		}

		public static bool GetButtonUp(string buttonName)
		{
			return Host.up.Contains(buttonName);
		}

		public static float GetAxis(string axisName)
		{
			float value;
			Host.axes.TryGetValue(axisName, out value);
			return value;
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return 0.02f; } }
		public static float timeScale { get { return 1; } }
		public static float timeSinceLevelLoad { get { return (float)(Host.time - Host.levelStart); } }
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 600; } }
		public static bool showCursor = true;
		public static bool lockCursor;
	}

	// The level loads at the end of the frame.
	public static class Application
	{
		public static void LoadLevel(int index)
		{
			Host.level = index;
		}

		public static void LoadLevel(string name)
		{
			Host.level = name;
		}

		public static void Quit()
		{
			Host.quit = true;
		}

		public static void OpenURL(string url)
		{
			Host.Report("opened " + url);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
