// Stand-in for the Unity engine: the objects of a scene, their components, and how they are cloned and destroyed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// A GameObject keeps its components in a list headed by its Transform and joins the scene when
	/// it is built; Instantiate copies a GameObject as a whole tree and any other object
	/// memberwise.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		private string objectName;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		// A destroyed object reads as null, as in Unity.
		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (!a || !b)
				return !a && !b;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object o)
		{
			return o is Object && this == (Object)o;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// A Component is copied alone here and stays attached to the original's object, while
		/// Unity clones the component's whole GameObject and returns the copy's matching component.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			return original.copy();
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object clone = original.copy();
			if (clone is GameObject)
			{
				((GameObject)clone).transform.position = position;
				((GameObject)clone).transform.rotation = rotation;
			}
			return clone;
		}

		public static void Destroy(Object obj)
		{
			Engine.destroy(obj);
		}

		// An asset other than a GameObject is copied as it stands.
		internal virtual Object copy()
		{
			Object clone = (Object)MemberwiseClone();
			clone.name = name + "(Clone)";
			return clone;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal List<Component> components = new List<Component>();
		internal int bornFrame;
		internal bool doomed;

		public Transform transform { get; private set; }

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform();
			attach(transform);
			if (inScene)
				Engine.add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public static GameObject Find(string name)
		{
			return Engine.find(name);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		// Serialized strings start empty, as Unity's serializer leaves them.
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			if (c is MonoBehaviour)
				foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
					if (f.FieldType == typeof(string) && f.GetValue(c) == null)
						f.SetValue(c, "");
			// No Awake or OnEnable runs here, while Unity calls them on a new script inside
			// AddComponent.
			attach(c);
			return c;
		}

		internal void attach(Component c)
		{
			c.owner = this;
			components.Add(c);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed)
					return c;
			return null;
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = new List<T>();
			collect(found);
			return found.ToArray();
		}

		void collect<T>(List<T> found) where T : Component
		{
			foreach (Component c in components)
				if (c is T && !c.destroyed)
					found.Add((T)c);
			foreach (Transform child in transform.children)
				child.gameObject.collect(found);
		}

		public bool CompareTag(string t)
		{
			return tag == t;
		}

		// A clone of the whole tree: fields are copied, and references that pointed inside the original point inside the clone.
		internal override Object copy()
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject clone = cloneTree(this, null, map);
			clone.name = name + "(Clone)";
			foreach (Object o in map.Values)
				if (o is MonoBehaviour)
					((MonoBehaviour)o).remap(map);
			return clone;
		}

		static GameObject cloneTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(original.name);
			go.tag = original.tag;
			go.layer = original.layer;
			go.transform.parentTransform = parent;
			if (parent != null)
				parent.children.Add(go.transform);
			go.transform.localPosition = original.transform.localPosition;
			go.transform.localScale = original.transform.localScale;
			go.transform.rotation = original.transform.rotation;
			map[original] = go;
			map[original.transform] = go.transform;
			foreach (Component c in original.components)
			{
				if (c is Transform)
					continue;
				Component clone = c.cloneComponent();
				go.attach(clone);
				map[c] = clone;
			}
			foreach (Transform child in original.transform.children)
				cloneTree(child.gameObject, go.transform, map);
			return go;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } }

		public override string name
		{
			get { return owner.name; }
			set { owner.name = value; }
		}

		public Renderer renderer { get { return owner.renderer; } }
		public Collider2D collider2D { get { return owner.collider2D; } }
		public Rigidbody2D rigidbody2D { get { return owner.rigidbody2D; } }
		public Camera camera { get { return owner.camera; } }

		public T GetComponent<T>() where T : Component
		{
			return owner.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return owner.GetComponent(type);
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return owner.GetComponentsInChildren<T>();
		}

		public bool CompareTag(string t)
		{
			return owner.tag == t;
		}

		internal virtual Component cloneComponent()
		{
			return (Component)MemberwiseClone();
		}
	}

	// Position, rotation and scale; a child's position is its parent's plus its own local offset.
	public class Transform : Component
	{
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			// A parent's rotation and scale are ignored here, and rotation is not combined with
			// the parent's; in Unity a child's position and rotation follow the parent's whole
			// transform.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				position = world;
			}
		}

		public Transform Find(string name)
		{
			// Only a direct child's exact name matches here; Unity's Find also takes a
			// slash-separated path through descendants.
			foreach (Transform child in children)
				if (child.name == name && !child.destroyed)
					return child;
			return null;
		}

		public Transform FindChild(string name)
		{
			return Find(name);
		}

		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void Rotate(Vector3 eulerAngles)
		{
			rotation = Quaternion.Euler(rotation.eulerAngles + eulerAngles);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.startCoroutine(this, routine);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invoke(this, methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invoke(this, methodName, time, repeatRate);
		}

		public void CancelInvoke()
		{
			Engine.cancelInvoke(this, null);
		}

		public void CancelInvoke(string methodName)
		{
			Engine.cancelInvoke(this, methodName);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		// A script's clone is built anew, as Unity does, and takes the original's public (serialized) fields.
		internal override Component cloneComponent()
		{
			MonoBehaviour clone = (MonoBehaviour)Activator.CreateInstance(GetType(), true);
			clone.enabled = enabled;
			// Only public fields are copied, and collections other than Object arrays stay shared
			// with the original; Unity also copies SerializeField private fields and gives the
			// clone its own serialized collections.
			foreach (FieldInfo f in serialized())
				f.SetValue(clone, f.GetValue(this));
			return clone;
		}

		internal void remap(Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in serialized())
			{
				object value = f.GetValue(this);
				Object found;
				if (value is Object && map.TryGetValue((Object)value, out found))
					f.SetValue(this, found);
				else if (value is Object[])
				{
					Object[] items = (Object[])((Object[])value).Clone();
					for (int i = 0; i < items.Length; i++)
						if (items[i] != null && map.TryGetValue(items[i], out found))
							items[i] = found;
					f.SetValue(this, items);
				}
			}
		}

		IEnumerable<FieldInfo> serialized()
		{
			for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					yield return f;
		}
	}
}
