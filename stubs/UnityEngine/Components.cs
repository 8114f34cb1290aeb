// Stand-in for the Unity engine: the built-in components. They keep what the scripts ask of them so that the host
// can show it; nothing is drawn or heard, and the only physics is the overlap of collider boxes.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;

		// A sprite is one unit across at scale 1.
		public Bounds bounds
		{
			get { return new Bounds(transform.localScale); }
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
	}

	public class MeshRenderer : Renderer
	{
	}

	public abstract class Collider2D : Behaviour
	{
		static int count;
		internal int id = ++count;

		internal abstract Vector2 size2D { get; }

		// The collider's box in the world: its size, times the object's scale, centred on the object.
		internal Rect box()
		{
			Vector3 p = transform.position;
			float w = size2D.x * System.Math.Abs(transform.localScale.x), h = size2D.y * System.Math.Abs(transform.localScale.y);
			return new Rect(p.x - w / 2, p.y - h / 2, w, h);
		}

		public bool OverlapPoint(Vector2 point)
		{
			Rect b = box();
			return enabled && point.x >= b.x && point.x <= b.x + b.width && point.y >= b.y && point.y <= b.y + b.height;
		}

		internal override Component cloneComponent()
		{
			Collider2D clone = (Collider2D)base.cloneComponent();
			clone.id = ++count;
			return clone;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		internal override Vector2 size2D
		{
			get { return size; }
		}
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;

		internal override Vector2 size2D
		{
			get { return new Vector2(radius * 2, radius * 2); }
		}
	}

	public class Rigidbody2D : Component
	{
		// No body is simulated, so there is nothing to put to sleep.
		public void Sleep()
		{
		}
	}

	// An orthographic camera: the screen maps onto the world around the camera's position.
	public class Camera : Behaviour
	{
		const float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects)
					if (go.tag == "MainCamera" && !go.destroyed && go.camera && go.camera.enabled)
						return go.camera;
				return null;
			}
		}

		float halfWidth
		{
			get { return orthographicSize * Screen.width / Screen.height; }
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x / Screen.width * 2 - 1) * halfWidth, c.y + (p.y / Screen.height * 2 - 1) * orthographicSize, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(((p.x - c.x) / halfWidth + 1) / 2 * Screen.width, ((p.y - c.y) / orthographicSize + 1) / 2 * Screen.height, p.z - c.z);
		}

		public Ray ScreenPointToRay(Vector3 p)
		{
			return new Ray(ScreenToWorldPoint(p), new Vector3(0, 0, 1));
		}
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public AudioClip clip;
		internal AudioClip lastOneShot;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip oneShot, float volumeScale)
		{
			lastOneShot = oneShot;
		}
	}

	public class Animator : Behaviour
	{
		public float speed = 1;
		internal string state = "";

		public void Play(string stateName)
		{
			state = stateName;
		}

		public void Play(int stateNameHash)
		{
			state = "#" + stateNameHash;
		}

		public void StopPlayback()
		{
			state = "";
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}
}
