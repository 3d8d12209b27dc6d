// Stand-in for the Unity engine's object model (UnityEngine.dll), not Unity itself: objects, GameObjects and
// their components, scripts with coroutines and invokes, and transforms. Host plays the frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed, kept;

		public static implicit operator bool(Object exists)
		{
			return exists != null && !exists.destroyed;
		}

		// Clones the original's GameObject with all its components, and returns the clone of the original.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only the source GameObject's own components are copied here, whereas Unity clones
			// the whole hierarchy under it, so objects parented to the source are not cloned.
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.components.Clear();
			foreach (Component component in source.components)
				clone.Attach(component.Clone());
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			if (original is GameObject)
				return clone;
			return clone.components[source.components.IndexOf((Component)original)];
		}

		// Destroyed at the end of the frame.
		public static void Destroy(Object obj)
		{
			if (obj != null)
				Host.dying.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			// Only the object passed is marked, and Host.Load checks GameObjects alone, so passing
			// a component keeps nothing here, whereas Unity keeps that component's whole
			// GameObject.
			target.kept = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Host.scene.Add(this);
			Host.Report("made " + name);
			AddComponent(typeof(Transform));
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Animation animation { get { return (Animation)GetComponent(typeof(Animation)); } }
		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
		public Collider collider { get { return (Collider)GetComponent(typeof(Collider)); } }
		public GUIText guiText { get { return (GUIText)GetComponent(typeof(GUIText)); } }
		public GUITexture guiTexture { get { return (GUITexture)GetComponent(typeof(GUITexture)); } }

		public Component AddComponent(Type componentType)
		{
			return Attach((Component)Activator.CreateInstance(componentType, true));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		internal Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			MonoBehaviour script = component as MonoBehaviour;
			if (script != null)
			{
				script.started = false;
				Host.Wake(script);
			}
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Collider collider { get { return gameObject.collider; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		internal Component Clone()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Runs the routine at once up to its first yield; Host resumes it in later frames.
		public void StartCoroutine(IEnumerator routine)
		{
			Host.Run(this, routine);
		}

		public void Invoke(string methodName, float time)
		{
			StartCoroutine(InvokeLater(methodName, time));
		}

		IEnumerator InvokeLater(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Host.Send(this, methodName, null);
		}

		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	// Children do not follow their parent here.
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		public Transform root { get { return parent == null ? this : parent.root; } }
		public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }

		public Vector3 TransformDirection(float x, float y, float z)
		{
			return rotation * new Vector3(x, y, z);
		}

		public void Translate(Vector3 translation)
		{
			position += rotation * translation;
		}

		public void Translate(float x, float y, float z)
		{
			Translate(new Vector3(x, y, z));
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}
}
