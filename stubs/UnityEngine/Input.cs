// Stand-in for the Unity engine: input as the host sets it (keys by name, a click, a tap), and the ray tests that
// the scripts use to find what was clicked.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode
	{
		None
	}

	public struct Touch
	{
		public Vector2 position;

		public Touch(Vector2 position)
		{
			this.position = position;
		}
	}

	public static class Input
	{
		internal static HashSet<string> held = new HashSet<string>();
		internal static HashSet<string> wasHeld = new HashSet<string>();
		internal static HashSet<string> pressed = new HashSet<string>();
		internal static List<Touch> touches = new List<Touch>();
		internal static bool fireUp;

		public static Vector3 mousePosition { get; internal set; }

		public static int touchCount
		{
			get { return touches.Count; }
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetKey(string name)
		{
			return held.Contains(name);
		}

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key.ToString().ToLower());
		}

		// True on the first frame that the key is held.
		public static bool GetKeyDown(string name)
		{
			return pressed.Contains(name);
		}

		// True on the frame that a click ends.
		public static bool GetButtonUp(string buttonName)
		{
			return buttonName == "Fire1" && fireUp;
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;

		public Transform transform
		{
			get { return collider.transform; }
		}

		public static implicit operator bool(RaycastHit2D hit)
		{
			return hit.collider != null;
		}
	}

	public static class Physics2D
	{
		// The enabled colliders under the ray's point, nearest (lowest z) first.
		public static int GetRayIntersectionNonAlloc(Ray ray, RaycastHit2D[] results, float distance)
		{
			List<Collider2D> under = Physics.under(ray);
			int n = System.Math.Min(under.Count, results.Length);
			for (int i = 0; i < n; i++)
				results[i].collider = under[i];
			return n;
		}
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray)
		{
			return under(ray).Count > 0;
		}

		internal static List<Collider2D> under(Ray ray)
		{
			return Engine.colliders(true).Where(c => c.OverlapPoint(ray.origin)).OrderBy(c => c.transform.position.z).ToList();
		}
	}
}
