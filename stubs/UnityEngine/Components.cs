// Stand-in for the Unity engine: the built-in components. They keep what the scripts ask of them so that the host
// can show it; nothing is drawn or heard, and the only physics is the overlap of collider boxes and a body's fall.
using System.Collections.Generic;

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
		public bool isTrigger;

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

	// A body falls under gravity and comes to rest on the top of a solid (not trigger) collider beneath it.
	public class Rigidbody2D : Component
	{
		public float gravityScale = 1;
		public Vector2 velocity;

		// A body at rest is woken again by the next step, so there is nothing to put to sleep.
		public void Sleep()
		{
		}

		// The bottom of the body's collider (or its position) moves by the velocity; it stops on a solid top that it reaches.
		internal void fall(float seconds, List<Collider2D> solids)
		{
			velocity.y -= 9.81f * gravityScale * seconds;
			Vector3 p = transform.position;
			Rect a = collider2D ? collider2D.box() : new Rect(p.x, p.y, 0, 0);
			float next = a.y + velocity.y * seconds;
			foreach (Collider2D solid in solids)
			{
				Rect b = solid.box();
				float top = b.y + b.height;
				if (solid.gameObject != gameObject && a.x <= b.x + b.width && b.x <= a.x + a.width && next <= top && top <= a.y + 0.0001f)
				{
					next = top;
					velocity.y = 0;
				}
			}
			transform.position = new Vector3(p.x, p.y + next - a.y, p.z);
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

	// Plays no clip: it keeps the state played, and runs the event that the host registered for that state once the
	// state has played for the event's time (at the animator's speed), as the clip's animation event would.
	public class Animator : Behaviour
	{
		static Dictionary<string, KeyValuePair<string, float>> events = new Dictionary<string, KeyValuePair<string, float>>();

		public float speed = 1;
		internal string state = "";
		float played;
		string pendingEvent;

		// Set by the host: the clip of that state calls the method on the scripts of the animator's object, after the time.
		public static void addEvent(string stateName, string method, float time)
		{
			events[stateName] = new KeyValuePair<string, float>(method, time);
		}

		public void Play(string stateName)
		{
			state = stateName;
			played = 0;
			pendingEvent = events.ContainsKey(stateName) ? stateName : null;
		}

		public void Play(int stateNameHash)
		{
			Play("#" + stateNameHash);
		}

		public void StopPlayback()
		{
			Play("");
		}

		// Runs the clip on by the time: the method whose event time is reached, else null.
		internal string advance(float seconds)
		{
			played += seconds * speed;
			if (pendingEvent == null || played < events[pendingEvent].Value)
				return null;
			string method = events[pendingEvent].Key;
			pendingEvent = null;
			return method;
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}
}
