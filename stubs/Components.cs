// Stand-in for the Unity engine's built-in components and assets (UnityEngine.dll), not Unity itself: physics
// here is Host's plain step, and what animations and sounds play and GUITexts show goes to Host.log in place of
// picture and sound.
namespace UnityEngine
{
	/// <summary>
	/// PlayQueued reports the clip at once in this stub, while Unity by default starts it only
	/// after the other animations stop.
	/// </summary>
	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public Vector3 velocity;
	}

	public class Collider : Component
	{
		public bool isTrigger;
		public PhysicMaterial material = new PhysicMaterial();
		public Vector3 size; // host's part: the collider's box, centred on its transform's position

		internal bool Contains(Vector3 point)
		{
			Vector3 centre = transform.position;
			return System.Math.Abs(point.x - centre.x) * 2 <= size.x
				&& System.Math.Abs(point.y - centre.y) * 2 <= size.y
				&& System.Math.Abs(point.z - centre.z) * 2 <= size.z;
		}
	}

	public class CharacterController : Collider
	{
	}

	public class PhysicMaterial : Object
	{
		public float bouncyness;
	}

	public class Animation : Behaviour
	{
		public void PlayQueued(string animation)
		{
			Host.Report(gameObject.name + " plays " + animation);
		}

		public void Stop()
		{
			Host.Report(gameObject.name + " stops");
		}
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;

		public void PlayOneShot(AudioClip clip)
		{
			Host.Report(gameObject.name + " sounds " + clip.name);
		}
	}

	public class AudioClip : Object
	{
	}

	public class GUIText : Behaviour
	{
		string shown;

		// What it shows goes to Host.log when it changes.
		public string text
		{
			get { return shown; }
			set
			{
				if (value != shown)
					Host.Report(gameObject.name + " shows " + value);
				shown = value;
			}
		}
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		readonly int width;
		readonly Color[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			pixels = new Color[width * height];
		}

		public void SetPixel(int x, int y, Color color)
		{
			pixels[y * width + x] = color;
		}

		// Nothing to upload: there is no graphics card here.
		public void Apply()
		{
		}
	}
}
