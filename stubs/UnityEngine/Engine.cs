// Stand-in for the Unity engine's player loop and scene loading (not engine API: the host drives
// it): scenes are built by builders the host registers; frames run Start, FixedUpdate with the
// physics step, Update, Invoke timers, coroutines, LateUpdate and OnGUI, as in the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<AsyncOperation> asyncOps = new List<AsyncOperation>();
		internal static string pendingLoad;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<Object> toDestroy = new List<Object>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
		static bool building;
		static float fixedClock;

		public static string SceneName { get; private set; }
		/// <summary>Set by Application.Quit.</summary>
		public static bool Quit;
		/// <summary>Every line printed (scene loads, logs, sounds); echoed to the console when Echo is on.</summary>
		public static readonly List<string> Lines = new List<string>();
		public static bool Echo = true;

		class Invocation { public MonoBehaviour target; public string method; public float due, repeat; }
		class Routine { public MonoBehaviour owner; public Stack<IEnumerator> stack = new Stack<IEnumerator>(); }

		public static void Print(string line)
		{
			Lines.Add(line);
			if (Echo) Console.WriteLine(line);
		}

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }

		/// <summary>The objects of the current scene, prefabs left out.</summary>
		public static List<GameObject> SceneObjects { get { return objects.FindAll(g => !g.destroyed && InScene(g)); } }

		/// <summary>The textures drawn by OnGUI in the last frame.</summary>
		public static List<string> Drawn { get { return new List<string>(GUI.drawn); } }

		/// <summary>Marks a built object as a prefab: kept out of the scene, copied by Instantiate.</summary>
		public static GameObject Prefab(GameObject root) { root.isPrefab = true; return root; }

		public static void PressKey(KeyCode key) { Input.keysDown.Add(key); }

		internal static bool InScene(GameObject go) { return !go.transform.root.gameObject.isPrefab; }

		static bool Live(GameObject go) { return !building && !go.destroyed && InScene(go); }

		/// <summary>Ends the current scene (every object destroyed) and builds the named one.</summary>
		public static void LoadScene(string name)
		{
			// Prefabs are in the same list, so they are destroyed with the scene and each scene's
			// builder has to make its own, whereas the engine's assets outlive scene loads.
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parentT == null) DestroyNow(go);
			objects.Clear();
			invokes.Clear();
			routines.Clear();
			asyncOps.Clear();
			toDestroy.Clear();
			Physics.Reset();
			pendingLoad = null;
			SceneName = name;
			Print("scene: " + name);
			if (!scenes.TryGetValue(name, out Action build))
			{
				Debug.LogError("no scene named " + name);
				return;
			}
			building = true;
			try { build(); }
			finally { building = false; }
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy && InScene(go)) Wake(go);
		}

		public static void Run(float seconds)
		{
			// Game time moves in steps of the fixed Time.frameDelta, so with a frameDelta of 0.02
			// Run(1) plays 50 frames of equal length, whereas the engine measures each frame's
			// time.
			int frames = (int)Math.Round(seconds / Time.frameDelta);
			for (int i = 0; i < frames && !Quit; i++) Frame();
		}

		public static void Frame()
		{
			Time.now += Time.frameDelta;
			RunStarts();
			fixedClock += Time.frameDelta;
			while (fixedClock >= Time.fixedDeltaTime)
			{
				fixedClock -= Time.fixedDeltaTime;
				Time.inFixedStep = true;
				Call("FixedUpdate");
				Physics.Step(Time.fixedDeltaTime);
				Time.inFixedStep = false;
			}
			RunStarts();
			Call("Update");
			RunInvokes();
			RunRoutines();
			Call("LateUpdate");
			GUI.drawn.Clear();
			// OnGUI is called once a frame here, whereas the engine calls it at least twice a
			// frame, once for layout and once for repaint.
			Call("OnGUI");
			Input.keysDown.Clear();
			foreach (Object o in toDestroy.ToArray()) DestroyNow(o);
			toDestroy.Clear();
			objects.RemoveAll(g => g.destroyed);
			foreach (AsyncOperation op in asyncOps.ToArray())
			{
				// Progress climbs by a fixed 0.1 a frame to 0.9 whatever the scene, whereas the
				// engine's progress follows the real loading work.
				if (op.progress < 0.9f) op.progress = Math.Min(0.9f, op.progress + 0.1f);
				else if (op.allowSceneActivation && pendingLoad == null)
				{
					op.progress = 1;
					op.isDone = true;
					pendingLoad = op.scene;
				}
			}
			if (pendingLoad != null) LoadScene(pendingLoad);
		}

		internal static void Register(GameObject go) { objects.Add(go); }

		internal static MethodInfo Find(Type type, string name, bool withValue)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo[] found))
			{
				found = new MethodInfo[2];
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (m.Name != name) continue;
						int n = m.GetParameters().Length;
						if (n < 2 && found[n] == null) found[n] = m;
					}
				methods[(type, name)] = found;
			}
			return withValue ? found[1] ?? found[0] : found[0] ?? found[1];
		}

		static void Invoke(Component target, MethodInfo m, object value)
		{
			try { m.Invoke(target, m.GetParameters().Length == 1 ? new[] { value } : null); }
			catch (TargetInvocationException e) { Debug.LogError(target.GetType().Name + "." + m.Name + ": " + e.InnerException); }
		}

		static void Message(MonoBehaviour mb, string name)
		{
			MethodInfo m = Find(mb.GetType(), name, false);
			if (m != null && m.GetParameters().Length == 0) Invoke(mb, m, null);
		}

		internal static void Send(GameObject go, string name, object value, bool withValue)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (!(c is MonoBehaviour) || c.destroyed) continue;
				MethodInfo m = Find(c.GetType(), name, withValue);
				// A message that no script answers is dropped without a word here, whereas the
				// engine's SendMessage logs an error by default when there is no receiver.
				if (m != null) Invoke(c, m, value);
			}
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (go.destroyed || !InScene(go) || !go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour mb && !mb.destroyed && mb.enabled) yield return mb;
			}
		}

		static void Call(string name, object value = null)
		{
			foreach (MonoBehaviour mb in Behaviours())
			{
				if (!mb.started || mb.destroyed || !mb.enabled || !mb.gameObject.activeInHierarchy) continue;
				MethodInfo m = Find(mb.GetType(), name, value != null);
				if (m != null) Invoke(mb, m, value);
			}
		}

		static void RunStarts()
		{
			for (int pass = 0; pass < 10; pass++)
			{
				bool any = false;
				foreach (MonoBehaviour mb in Behaviours())
				{
					if (mb.started || !mb.awoken || mb.destroyed || !mb.enabled || !mb.gameObject.activeInHierarchy) continue;
					mb.started = any = true;
					Message(mb, "Start");
				}
				if (!any) return;
			}
		}

		static void Wake(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb) WakeOne(mb);
		}

		static void WakeOne(MonoBehaviour mb)
		{
			if (mb.destroyed || !mb.gameObject.activeInHierarchy) return;
			if (!mb.awoken) { mb.awoken = true; Message(mb, "Awake"); }
			if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Message(mb, "OnEnable");
		}

		internal static void Added(Component c)
		{
			if (c is MonoBehaviour mb && Live(c.gameObject) && c.gameObject.activeInHierarchy) WakeOne(mb);
		}

		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			if (!Live(go)) return;
			if (nowActive) Wake(go);
			else
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour mb && mb.awoken && mb.enabled && !mb.destroyed)
					{
						Message(mb, "OnDisable");
						routines.RemoveAll(r => r.owner == mb);
					}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (!(b is MonoBehaviour mb) || !Live(b.gameObject) || !b.gameObject.activeInHierarchy) return;
			if (mb.enabled) WakeOne(mb);
			else if (mb.awoken) Message(mb, "OnDisable");
		}

		internal static void Destroy(Object obj)
		{
			if (!Object.Alive(obj)) return;
			if (building || (obj is GameObject g && !InScene(g))) DestroyNow(obj);
			else toDestroy.Add(obj);
		}

		static void DestroyNow(Object obj)
		{
			if (!Object.Alive(obj)) return;
			if (obj is GameObject go)
			{
				List<GameObject> tree = new List<GameObject>();
				go.Collect(tree);
				foreach (GameObject g in tree)
					foreach (Component c in g.components.ToArray()) DestroyComponent(c, g.activeInHierarchy);
				foreach (GameObject g in tree) g.destroyed = true;
				if (go.transform.parentT != null) go.transform.parentT.children.Remove(go.transform);
			}
			else if (obj is Component c) { DestroyComponent(c, c.gameObject.activeInHierarchy); c.gameObject.components.Remove(c); }
			else obj.destroyed = true;
		}

		static void DestroyComponent(Component c, bool active)
		{
			if (c.destroyed) return;
			if (c is MonoBehaviour mb && mb.awoken)
			{
				if (active && mb.enabled) Message(mb, "OnDisable");
				Message(mb, "OnDestroy");
			}
			c.destroyed = true;
			invokes.RemoveAll(i => i.target == c);
			routines.RemoveAll(r => r.owner == c);
		}

		internal static void AddInvoke(MonoBehaviour mb, string method, float time, float repeat)
		{
			invokes.Add(new Invocation { target = mb, method = method, due = Time.time + time, repeat = repeat });
		}

		internal static void CancelInvoke(MonoBehaviour mb, string method)
		{
			invokes.RemoveAll(i => i.target == mb && (method == null || i.method == method));
		}

		internal static bool IsInvoking(MonoBehaviour mb, string method)
		{
			return invokes.Exists(i => i.target == mb && i.method == method);
		}

		/// <summary>Invokes fire on game time, on inactive objects too, at most once a frame each.</summary>
		static void RunInvokes()
		{
			foreach (Invocation i in invokes.ToArray())
			{
				if (i.due > Time.time + 1e-4f || !invokes.Contains(i)) continue;
				if (i.repeat < 0) invokes.Remove(i);
				else i.due += i.repeat;
				if (!Object.Alive(i.target)) continue;
				Message(i.target, i.method);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
		{
			Routine r = new Routine { owner = mb };
			r.stack.Push(routine);
			if (Step(r)) routines.Add(r);
			return new Coroutine();
		}

		/// <summary>Runs the routine to its next yield; false once it has ended.</summary>
		static bool Step(Routine r)
		{
			while (r.stack.Count > 0)
			{
				IEnumerator top = r.stack.Peek();
				// Only an unfinished AsyncOperation or a yielded IEnumerator holds the routine.
				// Any other yielded value resumes it on the next frame, so timed waits do not
				// wait, and yielding the blank Coroutine does not wait for its routine, unlike in
				// the engine.
				if (top.Current is AsyncOperation op && !op.isDone) return true;
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogError(e); return false; }
				if (!more) { r.stack.Pop(); continue; }
				if (top.Current is IEnumerator inner) { r.stack.Push(inner); continue; }
				return true;
			}
			return false;
		}

		static void RunRoutines()
		{
			foreach (Routine r in routines.ToArray())
			{
				if (!Object.Alive(r.owner) || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); continue; }
				if (!Step(r)) routines.Remove(r);
			}
		}

		/// <summary>
		/// Instantiate: a deep copy of the object with its children and components; fields are
		/// copied and references into the copied hierarchy point at the copies. The copy joins the
		/// scene.
		/// </summary>
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<GameObject> tree = new List<GameObject>();
			source.Collect(tree);
			bool wasBuilding = building;
			building = true;
			foreach (GameObject g in tree)
			{
				GameObject copy = new GameObject(g == source ? g.name + "(Clone)" : g.name) { layer = g.layer, tag = g.tag, activeField = g.activeField };
				map[g] = copy;
				map[g.transform] = copy.transform;
				foreach (Component c in g.components)
				{
					if (c is Transform || c.destroyed) continue;
					Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
					cc.gameObject = copy;
					copy.components.Add(cc);
					map[c] = cc;
				}
			}
			foreach (GameObject g in tree)
			{
				Transform t = g.transform, ct = ((GameObject)map[g]).transform;
				ct.lp = t.lp; ct.lr = t.lr; ct.ls = t.ls;
				if (g != source) { ct.parentT = (Transform)map[t.parentT]; ct.parentT.children.Add(ct); }
				foreach (Component c in g.components)
					if (!(c is Transform) && !c.destroyed) CopyFields(c, (Component)map[c], map);
			}
			GameObject root = (GameObject)map[source];
			if (position.HasValue) root.transform.lp = position.Value;
			if (rotation.HasValue) root.transform.lr = rotation.Value;
			building = wasBuilding;
			if (Live(root))
				foreach (GameObject g in tree)
				{
					GameObject copy = (GameObject)map[g];
					if (copy.activeInHierarchy) Wake(copy);
				}
			return map[original];
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
			bool engineType = from.GetType().Assembly == typeof(Engine).Assembly;
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!engineType && (!f.IsPublic || f.IsNotSerialized)) continue;
					// Only arrays are copied. Other references, such as lists and serializable
					// class instances, stay shared by the original and the clone, whereas the
					// engine gives the clone its own copy of serialized data.
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o) return map.TryGetValue(o, out Object copy) ? copy : o;
			if (value is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
			{
				Array copy = (Array)a.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			return value;
		}
	}
}
