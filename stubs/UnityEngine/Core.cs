// Unity engine stand-in: objects, components, transforms, behaviours, coroutines, Invoke and the frame loop (no rendering, no physics).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objName;
		public virtual string name { get { return objName; } set { objName = value; } }

		// A destroyed object compares equal to null, as in Unity.
		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a)) return IsNull(b);
			if (IsNull(b)) return false;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return o is Object ? this == (Object)o : (o == null && destroyed); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static void Destroy(Object obj) { Engine.Destroy(obj); }
		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go == null && obj is Component) go = ((Component)obj).gameObject;
			if (go != null) go.transform.root.gameObject.dontDestroyOnLoad = true;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfFlag = true;
		internal bool dontDestroyOnLoad;
		readonly Transform tr;

		public GameObject(string name)
		{
			this.name = name;
			tr = new Transform();
			tr.go = this;
			components.Add(tr);
			Engine.roots.Add(this);
		}

		public Transform transform { get { return tr; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfFlag; } }
		public bool activeInHierarchy { get { return !destroyed && activeSelfFlag && (tr.parent == null || tr.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (value == activeSelfFlag) return;
			bool was = activeInHierarchy;
			activeSelfFlag = value;
			bool now = activeInHierarchy;
			if (was != now) Engine.ActiveChanged(this, now);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type t)
		{
			Component c = (Component)Activator.CreateInstance(t, true);
			c.go = this;
			components.Add(c);
			Engine.Added(c);
			return c;
		}
		public T GetComponent<T>() { foreach (Component c in components) if (c is T && !c.destroyed) return (T)(object)c; return default(T); }
		public T[] GetComponents<T>() { List<T> l = new List<T>(); foreach (Component c in components) if (c is T && !c.destroyed) l.Add((T)(object)c); return l.ToArray(); }
		public Component GetComponent(Type t) { foreach (Component c in components) if (t.IsInstanceOfType(c) && !c.destroyed) return c; return null; }
		public T GetComponentInChildren<T>(bool includeInactive)
		{
			List<GameObject> tree = new List<GameObject>();
			Engine.AddTree(this, tree);
			foreach (GameObject g in tree) if (includeInactive || g.activeInHierarchy) { T c = g.GetComponent<T>(); if (c != null) return c; }
			return default(T);
		}

		// By name, or by path ("Parent/Child", "/Root/Child"); active objects only, as in Unity.
		public static GameObject Find(string name)
		{
			if (name == null) return null;
			if (name.Contains("/"))
			{
				bool rooted = name.StartsWith("/");
				string[] parts = name.Trim('/').Split('/');
				foreach (GameObject go in Engine.AllObjects())
				{
					if (!go.activeInHierarchy) continue;
					Transform t = go.transform;
					bool ok = true;
					for (int i = parts.Length - 1; i >= 0; i--)
					{
						if (t == null || t.gameObject.name != parts[i]) { ok = false; break; }
						if (i > 0) t = t.parent;
					}
					if (ok && (!rooted || t.parent == null)) return go;
				}
				return null;
			}
			foreach (GameObject go in Engine.AllObjects())
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go == null ? null : go.transform; } }
		public override string name { get { return go == null ? null : go.name; } set { if (go != null) go.name = value; } }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public Component GetComponent(Type t) { return go.GetComponent(t); }
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentT;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		internal Transform() { }

		public Transform parent { get { return parentT; } set { SetParent(value); } }
		public void SetParent(Transform p) { SetParent(p, true); }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 wp = position; Quaternion wr = rotation;
			bool was = go.activeInHierarchy;
			if (parentT != null) parentT.children.Remove(this); else Engine.roots.Remove(go);
			parentT = p;
			if (p != null) p.children.Add(this); else Engine.roots.Add(go);
			if (worldPositionStays) { position = wp; rotation = wr; }
			bool now = go.activeInHierarchy;
			if (was != now) Engine.ActiveChanged(go, now);
		}
		internal Transform root { get { Transform t = this; while (t.parentT != null) t = t.parentT; return t; } }
		public Transform GetChild(int i) { return children[i]; }

		// Child by name or relative path, inactive ones too.
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in t.children) if (c.gameObject.name == part) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}

		public Vector3 position
		{
			get { return parentT == null ? localPosition : parentT.rotation * Scale(parentT.lossyScale, localPosition) + parentT.position; }
			set
			{
				if (parentT == null) { localPosition = value; return; }
				Vector3 v = Quaternion_Inverse(parentT.rotation) * (value - parentT.position);
				Vector3 s = parentT.lossyScale;
				localPosition = new Vector3(s.x != 0 ? v.x / s.x : 0, s.y != 0 ? v.y / s.y : 0, s.z != 0 ? v.z / s.z : 0);
			}
		}
		public Quaternion rotation
		{
			get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
			set { localRotation = parentT == null ? value : Quaternion_Inverse(parentT.rotation) * value; }
		}
		Vector3 lossyScale { get { return parentT == null ? localScale : Scale(parentT.lossyScale, localScale); } }
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		static Quaternion Quaternion_Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }
	}

	public class Behaviour : Component
	{
		bool enabledFlag = true;
		public bool enabled
		{
			get { return enabledFlag; }
			set
			{
				if (value == enabledFlag) return;
				enabledFlag = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (mb != null && mb.awoken && go.activeInHierarchy) Engine.CallMethod(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal int guiDepth;
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal readonly List<KeyValuePair<string, float>> invokes = new List<KeyValuePair<string, float>>();

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(this, routine);
			coroutines.Add(c);
			c.Step();	// runs to its first yield at once, as in Unity
			return c;
		}
		public void StopAllCoroutines() { foreach (Coroutine c in coroutines) c.done = true; coroutines.Clear(); }

		// Invoke(name, delay): the method is found by name (private too) and called when Time.time reaches now + delay.
		public void Invoke(string methodName, float time) { invokes.Add(new KeyValuePair<string, float>(methodName, Time.time + time)); }
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// A running coroutine: a stack of IEnumerators (nested ones are pushed); waits on null (next frame), WaitForSeconds, another Coroutine, WWW.
	public class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		float resumeAt = float.NegativeInfinity;
		int resumeFrame = -1;
		Coroutine waitingFor;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			if (routine != null) stack.Push(routine); else done = true;
		}

		internal bool Due()
		{
			if (done) return false;
			if (waitingFor != null && !waitingFor.done) return false;
			return Time.frameCount > resumeFrame && Time.time >= resumeAt;
		}

		internal void Step()
		{
			waitingFor = null;
			while (!done)
			{
				if (stack.Count == 0) { Finish(); return; }
				IEnumerator top = stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Engine.Report(e); Finish(); return; }
				if (!more) { stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator) { stack.Push((IEnumerator)y); continue; }
				resumeFrame = Time.frameCount;
				resumeAt = float.NegativeInfinity;
				if (y is WaitForSeconds) resumeAt = Time.time + ((WaitForSeconds)y).seconds;
				else if (y is Coroutine) waitingFor = (Coroutine)y;
				return;
			}
		}
		void Finish() { done = true; owner.coroutines.Remove(this); }
	}

	// The scheduler behind Host.Frame.
	internal static class Engine
	{
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static string pendingLevel;
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		internal static List<GameObject> AllObjects()
		{
			List<GameObject> l = new List<GameObject>();
			foreach (GameObject r in roots.ToArray()) AddTree(r, l);
			return l;
		}
		internal static void AddTree(GameObject g, List<GameObject> l)
		{
			if (g.destroyed) return;
			l.Add(g);
			foreach (Transform c in g.transform.children.ToArray()) AddTree(c.gameObject, l);
		}
		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> l = new List<MonoBehaviour>();
			foreach (GameObject g in AllObjects())
				foreach (Component c in g.components.ToArray())
					if (c is MonoBehaviour) l.Add((MonoBehaviour)c);
			return l;
		}
		static bool Live(MonoBehaviour b) { return !b.destroyed && b.go != null && b.enabled && b.go.activeInHierarchy; }

		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
		// A parameterless method by name, private ones and base classes' too.
		internal static MethodInfo FindMethod(Type type, string name)
		{
			KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
				m = t.GetMethod(name, All | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			methods[key] = m;
			return m;
		}
		// Calls a script's message; an exception is logged and the frame goes on, as in Unity (Host.Exceptions keeps it).
		internal static void CallMethod(Component c, string name)
		{
			MethodInfo m = FindMethod(c.GetType(), name);
			if (m == null) return;
			object r;
			try { r = m.Invoke(c, null); }
			catch (TargetInvocationException e) { Report(e.InnerException); return; }
			if (r is IEnumerator && c is MonoBehaviour) ((MonoBehaviour)c).StartCoroutine((IEnumerator)r);	// Start() may be a coroutine
		}
		internal static void Report(Exception e)
		{
			Host.Exceptions.Add(e);
			Debug.LogException(e);
		}

		// While a scene is being built, Awake/OnEnable wait until the whole scene exists (as in Unity, where
		// the scene's fields are set before Awake); otherwise AddComponent calls them at once.
		static List<MonoBehaviour> deferred;
		internal static void Added(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null) return;
			if (deferred != null) deferred.Add(b);
			else if (c.go.activeInHierarchy) Awake(b);
		}
		internal static void Build(Action build)
		{
			List<MonoBehaviour> outer = deferred;
			deferred = new List<MonoBehaviour>();
			try { build(); }
			finally
			{
				List<MonoBehaviour> l = deferred;
				deferred = outer;
				foreach (MonoBehaviour b in l) if (!b.destroyed && b.go.activeInHierarchy) Awake(b);
			}
		}
		static void Awake(MonoBehaviour b)
		{
			if (b.awoken || (deferred != null && deferred.Contains(b))) return;
			b.awoken = true;
			CallMethod(b, "Awake");
			if (!b.destroyed && b.enabled && b.go.activeInHierarchy) CallMethod(b, "OnEnable");
		}
		internal static void ActiveChanged(GameObject g, bool now)
		{
			List<GameObject> l = new List<GameObject>();
			AddTree(g, l);
			foreach (GameObject o in l)
			{
				if (o != g && !o.activeSelfFlag) continue;
				foreach (Component c in o.components.ToArray())
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (b == null) continue;
					if (now) { if (!b.awoken) Awake(b); else if (b.enabled) CallMethod(b, "OnEnable"); }
					else if (b.awoken)
					{
						if (b.enabled) CallMethod(b, "OnDisable");
						b.StopAllCoroutines();	// Unity stops coroutines of deactivated objects
					}
				}
			}
		}

		internal static void Destroy(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed) return;
			GameObject g = obj as GameObject;
			if (g != null)
			{
				foreach (Transform c in g.transform.children.ToArray()) Destroy(c.gameObject);
				foreach (Component c in g.components.ToArray()) DestroyComponent(c);
				g.destroyed = true;
				Transform p = g.transform.parent;
				if (p != null) p.children.Remove(g.transform); else roots.Remove(g);
				return;
			}
			Component comp = obj as Component;
			if (comp is Transform) { Destroy(comp.go); return; }
			if (comp != null) { DestroyComponent(comp); comp.go.components.Remove(comp); return; }
			obj.destroyed = true;
		}
		static void DestroyComponent(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && b.awoken)
			{
				if (b.enabled && b.go.activeInHierarchy) CallMethod(b, "OnDisable");
				CallMethod(b, "OnDestroy");
				b.StopAllCoroutines();
				b.invokes.Clear();
			}
			c.destroyed = true;
		}

		internal static void LoadScene(string name)
		{
			pendingLevel = null;
			Action build;
			if (!scenes.TryGetValue(name, out build))
			{
				Debug.LogError("Level '" + name + "' couldn't be loaded: no scene registered by that name (Host.RegisterScene).");
				return;
			}
			foreach (GameObject g in roots.ToArray()) if (!g.dontDestroyOnLoad) Destroy(g);
			Application.loadedLevelNameValue = name;
			Build(build);
		}

		internal static void Frame()
		{
			Time.Advance();
			if (pendingLevel != null) LoadScene(pendingLevel);
			Input.NextFrame();

			foreach (MonoBehaviour b in Behaviours())
				if (Live(b) && !b.started) { b.started = true; CallMethod(b, "Start"); }
			foreach (MonoBehaviour b in Behaviours())
				if (Live(b) && b.started) CallMethod(b, "Update");

			// invokes that are due (also on disabled behaviours, as in Unity)
			foreach (MonoBehaviour b in Behaviours())
			{
				for (int i = 0; i < b.invokes.Count && !b.destroyed; )
				{
					KeyValuePair<string, float> p = b.invokes[i];
					if (Time.time >= p.Value) { b.invokes.RemoveAt(i); CallMethod(b, p.Key); }
					else i++;
				}
			}
			// coroutines that are due
			foreach (MonoBehaviour b in Behaviours())
				foreach (Coroutine c in b.coroutines.ToArray())
					if (!b.destroyed && b.go.activeInHierarchy && c.Due()) c.Step();

			// OnGUI: scripts with a lower GUI.depth (set in their last OnGUI) lie in front, so they are asked first
			// and take a tap first; the draw list is kept back to front.
			GUI.BeginFrame();
			List<MonoBehaviour> gui = Behaviours().FindAll(b => Live(b) && b.started && FindMethod(b.GetType(), "OnGUI") != null);
			List<MonoBehaviour> order = new List<MonoBehaviour>(gui);
			order.Sort((a, c) => a.guiDepth != c.guiDepth ? a.guiDepth.CompareTo(c.guiDepth) : gui.IndexOf(a).CompareTo(gui.IndexOf(c)));
			foreach (MonoBehaviour b in order)
			{
				if (!Live(b)) continue;
				GUI.BeginBehaviour(b.guiDepth);
				CallMethod(b, "OnGUI");
				b.guiDepth = GUI.depth;
				GUI.EndBehaviour(b.guiDepth);
			}
			GUI.EndFrame();

			PlayerPrefs.Flush();
		}

		internal static void Reset()
		{
			foreach (GameObject g in roots.ToArray()) Destroy(g);
			roots.Clear();
			pendingLevel = null;
			deferred = null;
			Application.loadedLevelNameValue = "";
		}
	}
}
