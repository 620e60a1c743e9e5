// Stand-in for the Unity player loop: not Unity itself. Runs Awake/OnEnable/Start/Update/LateUpdate,
// coroutines, end-of-frame destruction and scene loads, and gives the host (the example, a test) the
// few calls that Unity's editor, scenes and input devices would otherwise make.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	public static class Host
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static string activeScene = "";
		internal static int frame;
		internal static double now;
		static bool building;
		static string pendingScene;
		static AsyncOperation pendingOperation;

		/// <summary>Empties the scene, the prefabs, the stored prefs, time and input: a fresh start.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToList()) Remove(go);
			scenes.Clear();
			routines.Clear();
			destroyQueue.Clear();
			PlayerPrefs.values.Clear();
			activeScene = "";
			pendingScene = null;
			pendingOperation = null;
			frame = 0;
			now = 0;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			Input.Clear();
			Random.InitState(1);
			EventSystem.current.currentSelectedGameObject = null;
			Advertisements.Advertisement.isSupported = true;
			Advertisements.Advertisement.shown = 0;
			Purchasing.Store.PayForTests(false);
		}

		/// <summary>Registers what a scene holds: the builder runs when the scene loads, and the objects it
		/// makes get their Awakes after it returns.</summary>
		public static void Register(string scene, Action build) { scenes[scene] = build; }

		/// <summary>Loads a scene now, as the player does at start.</summary>
		public static void Load(string scene)
		{
			foreach (GameObject go in objects.ToList())
				if (!go.transform.root.gameObject.keptOnLoad && !IsPrefab(go)) Remove(go);
			activeScene = scene;
			pendingScene = null;
			pendingOperation = null;
			building = true;
			try { if (scenes.TryGetValue(scene, out Action build)) build(); }
			finally { building = false; }
			foreach (GameObject go in objects.ToList())
				if (go.transform.parent == null) Awaken(go);
		}

		/// <summary>Keeps an object outside the scene, as a prefab asset: never found, updated or awakened.</summary>
		public static GameObject Prefab(GameObject go)
		{
			go.isPrefab = true;
			return go;
		}

		/// <summary>Presses the mouse at a world point (the screen maps one to one onto the world) for the next frame.</summary>
		public static void Tap(Vector3 worldPoint) { Input.Press(worldPoint); }

		/// <summary>Presses a key for the next frame.</summary>
		public static void PressKey(KeyCode key) { Input.Press(key); }

		/// <summary>Sets the UI button being pressed, before its handler is called.</summary>
		public static void Select(GameObject button) { EventSystem.current.currentSelectedGameObject = button; }

		/// <summary>Calls a method by name, public or not, as an animation event or a UI button does; a
		/// method that returns IEnumerator runs as the target's coroutine.</summary>
		public static void Send(MonoBehaviour target, string method, params object[] args)
		{
			object result = Find(target.GetType(), method).Invoke(target, args);
			if (result is IEnumerator routine) target.StartCoroutine(routine);
		}

		/// <summary>Runs frames of the given length until the given seconds of unscaled time have passed.</summary>
		public static void Run(float seconds, float deltaTime = 0.1f)
		{
			for (float t = 0; t < seconds - 1e-4f; t += deltaTime) Frame(deltaTime);
		}

		/// <summary>Steps one frame by the given delta time.</summary>
		public static void Frame(float deltaTime = 0.1f)
		{
			frame++;
			Time.deltaTime = deltaTime * Time.timeScale;
			now += Time.deltaTime;
			Input.NextFrame();
			foreach (MonoBehaviour b in Behaviours())
				if (b.awoken && !b.started && b.enabled && Alive(b))
				{
					b.started = true;
					object result = Call(b, "Start");
					if (result is IEnumerator e) b.StartCoroutine(e);
				}
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && b.enabled && Alive(b)) Call(b, "Update");
			Resume(false);
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && b.enabled && Alive(b)) Call(b, "LateUpdate");
			Resume(true);
			foreach (Object o in destroyQueue.ToList()) DestroyNow(o);
			destroyQueue.Clear();
			if (pendingOperation != null && pendingOperation.progress < 0.9f)
				pendingOperation.progress = 0.9f;
			else if (pendingOperation != null)
			{
				AsyncOperation operation = pendingOperation;
				Load(pendingScene);
				operation.progress = 1f;
				operation.isDone = true;
			}
			else if (pendingScene != null)
				Load(pendingScene);
		}

		internal static void LoadLater(string scene, AsyncOperation operation)
		{
			pendingScene = scene;
			pendingOperation = operation;
		}

		internal static void Enter(GameObject go) { objects.Add(go); }

		internal static bool IsPrefab(GameObject go) { return go.transform.root.gameObject.isPrefab; }

		internal static IEnumerable<GameObject> Live()
		{
			return objects.Where(g => !g.destroyed && !IsPrefab(g) && g.activeInHierarchy).ToList();
		}

		static bool Alive(Component c) { return !c.destroyed && !c.gameObject.destroyed && c.gameObject.activeInHierarchy; }

		static List<MonoBehaviour> Behaviours()
		{
			return Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform)
				foreach (GameObject g in Tree(child.gameObject)) yield return g;
		}

		/// <summary>Awake, then OnEnable, for each behaviour of an active hierarchy that has not woken yet.</summary>
		internal static void Awaken(GameObject go)
		{
			if (building || go.destroyed || IsPrefab(go) || !go.activeInHierarchy) return;
			foreach (GameObject g in Tree(go).ToList())
				if (g.activeInHierarchy)
					foreach (Behaviour c in g.components.OfType<Behaviour>().ToList())
					{
						if (!c.awoken)
						{
							c.awoken = true;
							if (c is AudioSource source && source.playOnAwake && source.enabled) source.Play();
							if (c is MonoBehaviour m) Call(m, "Awake");
						}
						if (c is MonoBehaviour b && b.enabled && !b.onEnableCalled) Enable(b);
					}
		}

		internal static void Enable(MonoBehaviour b)
		{
			b.onEnableCalled = true;
			Call(b, "OnEnable");
		}

		internal static void Disable(MonoBehaviour b)
		{
			b.onEnableCalled = false;
			Call(b, "OnDisable");
		}

		/// <summary>A hierarchy about to be deactivated: OnDisable, and its coroutines stop.</summary>
		internal static void Disable(GameObject go)
		{
			if (IsPrefab(go) || !go.activeInHierarchy) return;
			foreach (GameObject g in Tree(go).ToList())
				if (g.activeInHierarchy)
					foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>())
					{
						routines.RemoveAll(r => r.owner == b);
						if (b.onEnableCalled) Disable(b);
					}
		}

		static void DestroyNow(Object o)
		{
			if (o is GameObject go)
			{
				if (go.transform.parent != null) go.transform.parent = null;
				Remove(go);
			}
			else if (o is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		static void Remove(GameObject go)
		{
			foreach (GameObject g in Tree(go).ToList())
			{
				g.destroyed = true;
				foreach (Component c in g.components) c.destroyed = true;
				objects.Remove(g);
			}
			routines.RemoveAll(r => r.owner.destroyed);
		}

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		static MethodInfo Find(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name);
			return methods[(type, name)] = m;
		}

		static object Call(MonoBehaviour b, string name)
		{
			MethodInfo m = Find(b.GetType(), name);
			if (m == null || m.GetParameters().Length != 0) return null;
			try { return m.Invoke(b, null); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
		}

		internal class Routine
		{
			public MonoBehaviour owner;
			public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public object wait;
			public int waitFrame;
			public double until;
		}

		internal static void Start(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner };
			r.stack.Push(body);
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r)
		{
			while (r.stack.Count > 0)
			{
				IEnumerator top = r.stack.Peek();
				if (!top.MoveNext())
				{
					r.stack.Pop();
					continue;
				}
				if (top.Current is IEnumerator nested)
				{
					r.stack.Push(nested);
					continue;
				}
				r.wait = top.Current;
				r.waitFrame = frame;
				if (r.wait is WaitForSeconds w) r.until = now + w.seconds;
				return;
			}
			routines.Remove(r);
		}

		static void Resume(bool endOfFrame)
		{
			foreach (Routine r in routines.ToList())
			{
				if (!routines.Contains(r)) continue;
				if (!Alive(r.owner))
				{
					routines.Remove(r);
					continue;
				}
				bool ready = r.wait is WaitForEndOfFrame
					? endOfFrame
					: !endOfFrame && frame > r.waitFrame && (!(r.wait is WaitForSeconds) || now + 1e-6 >= r.until);
				if (ready) Step(r);
			}
		}
	}
}
