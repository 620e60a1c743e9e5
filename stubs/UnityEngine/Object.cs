// Stand-in for Unity's UnityEngine.Object, GameObject, Component and Transform: not Unity itself.
// Only the members the game's scripts call, with the engine behaviour they rely on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && this == null; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		/// <summary>Copies the whole hierarchy with its components' serialized fields; references that point
		/// inside the copied hierarchy point at the copies. The copy is named "(Clone)" and awakened here.</summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? (original as Component).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(source, null, map);
			foreach (var pair in map.ToList())
				if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Host.Awaken(copy);
			return (T)map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name, false);
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.rotation = source.transform.rotation;
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.components)
				if (!(c is Transform))
				{
					Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
					copy.Attach(cc);
					map[c] = cc;
				}
			foreach (Transform child in source.transform)
				CloneTree(child.gameObject, copy.transform, map);
			Host.Enter(copy);
			return copy;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					bool serialized = f.IsPublic || f.IsDefined(typeof(SerializeField)) || t.Assembly == typeof(Object).Assembly;
					if (serialized && !f.IsDefined(typeof(NonSerializedAttribute)) && !f.IsInitOnly)
						f.SetValue(to, Remap(f.GetValue(from), map));
				}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o && map.TryGetValue(o, out Object mapped)) return mapped;
			if (value is Array a)
			{
				Array b = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) b.SetValue(Remap(a.GetValue(i), map), i);
				return b;
			}
			if (value is IList list && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(Remap(item, map));
				return copy;
			}
			// Any other value, such as a plain class instance or a dictionary, is shared by
			// reference between original and copy. Unity instead deep-copies serializable classes
			// and leaves the copy's unserializable fields at their initial values.
			return value;
		}

		/// <summary>Takes effect at the end of the frame; afterwards the object compares equal to null.</summary>
		public static void Destroy(Object obj) { if (!ReferenceEquals(obj, null)) Host.destroyQueue.Add(obj); }
		public static void DestroyObject(Object obj) { Destroy(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component).gameObject;
			// Unity's DontDestroyOnLoad acts only on root objects and warns for a child. This stub
			// instead keeps the child's whole root hierarchy.
			go.transform.root.gameObject.keptOnLoad = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in Host.Live())
				foreach (Component c in go.components)
					if (c is T t) return t;
			return null;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keptOnLoad, isPrefab;
		public bool activeSelf { get; internal set; } = true;
		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool enter)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			if (enter) Host.Enter(this);
		}

		/// <summary>As Unity's serializer does, empty lists, arrays and strings stand where a script's
		/// serialized fields hold nothing.</summary>
		static void Serialized(Component c)
		{
			for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if ((!f.IsPublic && !f.IsDefined(typeof(SerializeField))) || f.GetValue(c) != null) continue;
					if (f.FieldType == typeof(string)) f.SetValue(c, "");
					else if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
					else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(f.FieldType));
				}
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			if (c is MonoBehaviour) Serialized(c);
			Attach(c);
			Host.Awaken(this);
			return c;
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			bool was = activeInHierarchy;
			if (!value) Host.Disable(this);
			activeSelf = value;
			if (!was && activeInHierarchy) Host.Awaken(this);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T t) return t;
			return default(T);
		}

		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		public static GameObject Find(string name) { return Host.Live().FirstOrDefault(g => g.name == name); }
		public static GameObject FindWithTag(string tag) { return Host.Live().FirstOrDefault(g => g.tag == tag); }
		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Host.Live().Where(g => g.tag == tag).ToArray(); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	/// <summary>Position is kept relative to the parent (rotation and scale do not carry down).</summary>
	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public void SetAsFirstSibling()
		{
			// A root transform stays unchanged here, while Unity moves a root object to the top of
			// its scene's order.
			if (parentTransform == null) return;
			parentTransform.children.Remove(this);
			parentTransform.children.Insert(0, this);
		}

		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}
}
