// Host part of the Unity stand-in, in place of the Unity player: it holds the scene, plays frames in Unity's order
// (Start, physics, Update, coroutines and invokes, OnGUI, then destroys and the level load), takes the player's
// buttons, axes and clicks, and keeps in log what the player would see and hear. The host program builds levels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public static Action<object> build; // builds a level, given by index (int) or name (string)
		public static readonly List<string> log = new List<string>();
		public static readonly List<Exception> exceptions = new List<Exception>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static bool quit;

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Object> dying = new List<Object>();
		internal static HashSet<string> down = new HashSet<string>(), up = new HashSet<string>();
		internal static string clicked;
		internal static double time, levelStart;
		internal static object level;

		static readonly List<MonoBehaviour> awaking = new List<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly HashSet<(Rigidbody, Collider)> touching = new HashSet<(Rigidbody, Collider)>();
		static HashSet<string> pressed = new HashSet<string>(), released = new HashSet<string>();
		static string click;
		static int frame;
		static bool loading;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double wake;
			public int frame;
		}

		// The button goes down, or up, or the GUI button with this text is clicked, in the next frame.
		public static void Press(string button)
		{
			pressed.Add(button);
		}

		public static void Release(string button)
		{
			released.Add(button);
		}

		public static void Click(string text)
		{
			click = text;
		}

		public static void Step()
		{
			frame++;
			time += Time.deltaTime;
			down = pressed;
			up = released;
			clicked = click;
			pressed = new HashSet<string>();
			released = new HashSet<string>();
			click = null;
			foreach (MonoBehaviour script in Scripts())
				if (!script.started)
				{
					script.started = true;
					Send(script, "Start", null);
				}
			Physics();
			foreach (MonoBehaviour script in Scripts())
				Send(script, "Update", null);
			foreach (Routine routine in routines.ToArray())
				if (!routine.owner || (frame > routine.frame && time >= routine.wake - 1e-4 && !Resume(routine)))
					routines.Remove(routine);
			GUI.texts.Clear();
			GUI.alphas.Clear();
			foreach (MonoBehaviour script in Scripts())
			{
				GUI.color = Color.white;
				Send(script, "OnGUI", null);
			}
			foreach (Object obj in dying.ToArray())
				Kill(obj);
			dying.Clear();
			if (level != null)
				Load(level);
		}

		// Destroys every object not kept by DontDestroyOnLoad, builds the level, then wakes its scripts.
		public static void Load(object which)
		{
			level = null;
			loading = true;
			foreach (GameObject gameObject in scene.ToArray())
				if (!gameObject.kept)
					Kill(gameObject);
			touching.Clear();
			levelStart = time;
			build(which);
			loading = false;
			Report("loaded level " + which);
			foreach (MonoBehaviour script in awaking.ToArray())
				Send(script, "Awake", null);
			awaking.Clear();
		}

		internal static void Report(string happening)
		{
			if (!loading)
				log.Add(happening);
		}

		// A level's scripts wake once all its objects are built, as a loaded scene's do.
		internal static void Wake(MonoBehaviour script)
		{
			if (loading)
				awaking.Add(script);
			else
				Send(script, "Awake", null);
		}

		// Calls the script's method of that name, public or private, if it has one.
		internal static void Send(MonoBehaviour script, string message, object argument)
		{
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method == null)
				return;
			try
			{
				method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Fail(e.InnerException);
			}
		}

		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			if (Resume(routine))
				routines.Add(routine);
		}

		static bool Resume(Routine routine)
		{
			try
			{
				if (!routine.body.MoveNext())
					return false;
			}
			catch (Exception e)
			{
				Fail(e);
				return false;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.wake = time + (wait == null ? 0 : wait.seconds);
			routine.frame = frame;
			return true;
		}

		// As Unity's console: the exception is printed and the frame goes on.
		static void Fail(Exception e)
		{
			exceptions.Add(e);
			Console.WriteLine(e.GetType().Name + ": " + e.Message);
		}

		static IEnumerable<MonoBehaviour> Scripts()
		{
			return scene.ToArray().SelectMany(gameObject => gameObject.components.ToArray()).OfType<MonoBehaviour>().Where(script => script.enabled && script);
		}

		// A rigidbody falls and moves by its velocity; its position entering a collider's box is a trigger or a collision.
		static void Physics()
		{
			Component[] components = scene.ToArray().SelectMany(gameObject => gameObject.components).ToArray();
			foreach (Rigidbody body in components.OfType<Rigidbody>())
			{
				if (body.useGravity)
					body.velocity.y -= 9.81f * Time.deltaTime;
				body.transform.position += body.velocity * Time.deltaTime;
				foreach (Collider collider in components.OfType<Collider>())
				{
					if (collider.gameObject == body.gameObject || !collider.Contains(body.transform.position))
						touching.Remove((body, collider));
					else if (touching.Add((body, collider)))
						foreach (MonoBehaviour script in collider.gameObject.components.OfType<MonoBehaviour>().ToArray())
							Send(script, collider.isTrigger ? "OnTriggerEnter" : "OnCollisionEnter", body.collider);
				}
			}
		}

		static void Kill(Object obj)
		{
			if (obj.destroyed)
				return;
			obj.destroyed = true;
			GameObject gameObject = obj as GameObject;
			Component component = obj as Component;
			if (gameObject != null)
			{
				scene.Remove(gameObject);
				foreach (Component part in gameObject.components)
					part.destroyed = true;
				Report("destroyed " + gameObject.name);
			}
			else if (component != null)
				component.gameObject.components.Remove(component);
		}
	}
}
