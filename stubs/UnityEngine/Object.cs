// Stand-in for the Unity engine, not the engine: objects, components and the hierarchy, with
// only the members the game's scripts and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
#pragma warning disable CS0660, CS0661
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator ==(Object x, Object y)
		{
			bool xNull = (object)x == null || x.destroyed;
			bool yNull = (object)y == null || y.destroyed;
			if (xNull || yNull)
				return xNull && yNull;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		/// <summary>
		/// Copies a GameObject, or the object a component sits on, with its components and
		/// children into the scene, and returns the copy of what was passed.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// The rotation argument is ignored here, unlike Unity, which gives the copy that
			// rotation.
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<object, object>();
			GameObject copy = source.Copy(null, source.transform.position, position, map);
			copy.name = source.name + "(Clone)";
			foreach (Component c in copy.transform.GetComponentsInChildren<Component>(true))
				c.Remap(map);
			// Awake runs here on every copied behaviour, even on an inactive object, unlike Unity,
			// which waits until the object becomes active.
			foreach (MonoBehaviour b in copy.transform.GetComponentsInChildren<MonoBehaviour>(true))
				Engine.Awake(b);
			return (Object)map[original];
		}

		/// <summary>The components of that type on active scene objects.</summary>
		public static T[] FindObjectsOfType<T>() where T : Component
		{
			var found = new List<T>();
			foreach (GameObject o in Engine.objects)
				if (o.inScene && o.active)
					found.AddRange(o.components.OfType<T>());
			return found.ToArray();
		}

		/// <summary>Destroys the object, and a GameObject's children, at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if ((object)obj != null)
				Engine.destroyQueue.Add(obj);
		}
	}
#pragma warning restore CS0660, CS0661

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;
		internal bool prefab;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		/// <summary>False when this object or any parent is inactive.</summary>
		public bool active
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.active); }
			set { activeSelf = value; }
		}

		internal bool inScene
		{
			get
			{
				Transform root = transform;
				while (root.parent != null)
					root = root.parent;
				return !destroyed && !root.gameObject.prefab;
			}
		}

		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			// Awake runs here once the scene has started, even on an inactive object, unlike
			// Unity, which waits until the object is activated.
			if (c is MonoBehaviour && Engine.sceneStarted && inScene)
				Engine.Awake(c as MonoBehaviour);
			return c;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return transform.GetComponentsInChildren<T>(false);
		}

		/// <summary>The first active scene object with the tag, or null.</summary>
		public static GameObject FindWithTag(string tag)
		{
			// A tag that no object carries gives null here, and so does a tag that was never
			// defined, unlike Unity, which throws for an undefined tag.
			return Engine.objects.Find(o => o.tag == tag && o.inScene && o.active);
		}

		internal GameObject Copy(Transform parent, Vector3 from, Vector3 to, Dictionary<object, object> map)
		{
			var copy = new GameObject(name);
			map[this] = copy;
			copy.tag = tag;
			copy.activeSelf = activeSelf;
			copy.transform.parent = parent;
			copy.transform.position = transform.position - from + to;
			copy.transform.localScale = transform.localScale;
			map[transform] = copy.transform;
			foreach (Component c in components)
			{
				if (c is Transform)
					continue;
				Component clone = c.Clone();
				clone.gameObject = copy;
				copy.components.Add(clone);
				map[c] = clone;
			}
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Copy(copy.transform, from, to, map);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
		public Renderer renderer { get { return gameObject.renderer; } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return gameObject.GetComponentsInChildren<T>();
		}

		internal Component Clone()
		{
			var clone = (Component)MemberwiseClone();
			clone.Reset();
			return clone;
		}

		internal virtual void Reset()
		{
		}

		// References into the copied hierarchy point at their copies, as the engine does.
		internal void Remap(Dictionary<object, object> map)
		{
			for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(this);
					object copy;
					if (value != null && map.TryGetValue(value, out copy))
						f.SetValue(this, copy);
				}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		internal override void Reset()
		{
			awoken = false;
			started = false;
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		/// <summary>Runs the routine at once up to its first yield.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Run(new Engine.Routine { owner = this, body = routine });
		}

		public void Invoke(string methodName, float time)
		{
			InvokeRepeating(methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, due = Engine.now + time, rate = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
		}
	}

	public sealed class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);

		/// <summary>Changes the hierarchy only: the world position stays.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if ((object)parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if ((object)value != null)
					value.children.Add(this);
			}
		}

		internal T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			var found = new List<T>();
			if (includeInactive || gameObject.active)
			{
				foreach (Component c in gameObject.components)
					if (c is T)
						found.Add((T)c);
				foreach (Transform child in children)
					found.AddRange(child.GetComponentsInChildren<T>(includeInactive));
			}
			return found.ToArray();
		}
	}
}
