// Stand-in for the Unity engine's player loop: the scene table, scene loads, the frame loop (Start, FixedUpdate, Update,
// coroutines, LateUpdate, OnGUI, end of frame, Destroy), and messages found by reflection. A host program drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>A frame's time: 1/Application.targetFrameRate once the game has set one, else 1/60 s, as Unity on a phone.</summary>
		public static float FrameTime { get { return Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : 1f / 60f; } }
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly HashSet<Component> awakened = new HashSet<Component>();
		static readonly HashSet<Component> started = new HashSet<Component>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> toDestroy = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static string pendingScene;
		static AsyncOperation pendingOperation;
		static bool building;
		static float fixedTime;

		/// <summary>Raised once a frame after Update and the coroutines (DOTween's tweens run here).</summary>
		public static event Action Frame;
		/// <summary>Errors and exceptions that the game's code raised, as Unity's console would show them.</summary>
		public static readonly List<string> errors = new List<string>();

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }

		/// <summary>Quits the game (every object is destroyed, as at the app's end) and forgets every scene and queued call: a fresh start.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.Where(o => o.transform.parent == null).ToArray()) DestroyNow(go);
			objects.Clear(); awakened.Clear(); started.Clear(); behaviours.Clear(); coroutines.Clear(); toDestroy.Clear();
			pendingScene = null; pendingOperation = null; errors.Clear();
			Time.Reset(); Input.ResetAll(); Application.loadedLevelName0 = ""; Application.targetFrameRate = -1;
			Frame = null;
		}

		/// <summary>Loads a scene now: all but DontDestroyOnLoad objects go, the scene's builder makes the new ones, then they wake.</summary>
		public static void LoadScene(string name)
		{
			if (!scenes.TryGetValue(name, out Action build))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			foreach (GameObject go in objects.Where(o => o.transform.parent == null && !o.keepOnLoad).ToArray()) DestroyNow(go);
			toDestroy.RemoveAll(p => p.Key.destroyed);
			Application.loadedLevelName0 = name;
			int before = objects.Count;
			building = true;
			try { build(); }
			finally { building = false; }
			foreach (GameObject go in objects.Skip(before).Where(o => o.transform.parent == null).ToArray()) Awaken(go);
			// OnLevelWasLoaded goes only to the active DontDestroyOnLoad objects, with 0 as its
			// level; Unity also sends it to the new scene's scripts, with the loaded level's
			// index.
			foreach (GameObject go in objects.Where(o => o.keepOnLoad && o.activeInHierarchy).ToArray())
				foreach (MonoBehaviour mb in go.GetComponentsInChildren<MonoBehaviour>()) Call(mb, "OnLevelWasLoaded", 0);
			PlayerPrefs.Flush();
		}

		internal static AsyncOperation RequestLoad(string name)
		{
			if (!scenes.ContainsKey(name)) { Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings"); return new AsyncOperation { done0 = true }; }
			pendingScene = name;
			return pendingOperation = new AsyncOperation();
		}

		/// <summary>Runs one frame of game time (FrameTime times Time.timeScale).</summary>
		public static void Step()
		{
			// Every frame advances by exactly FrameTime, scaled by Time.timeScale; in Unity
			// deltaTime is the measured time of the last frame.
			Time.BeginFrame(FrameTime);
			Input.BeginFrame();
			foreach (MonoBehaviour mb in Live())
				if (!started.Contains(mb)) { started.Add(mb); Call(mb, "Start", null); }
			fixedTime += Time.deltaTime;
			while (fixedTime >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0)
			{
				fixedTime -= Time.fixedDeltaTime;
				Time.inFixed = true;
				foreach (MonoBehaviour mb in Live()) Call(mb, "FixedUpdate", null);
				try { Physics.Step(); } catch (Exception e) { Report(e); }
				Time.inFixed = false;
			}
			foreach (MonoBehaviour mb in Live()) Call(mb, "Update", null);
			RunCoroutines(false);
			Animator.Tick();
			try { Frame?.Invoke(); } catch (Exception e) { Report(e); }
			foreach (MonoBehaviour mb in Live()) Call(mb, "LateUpdate", null);
			GUI.BeginFrame();
			foreach (MonoBehaviour mb in Live()) Call(mb, "OnGUI", null);
			RunCoroutines(true);
			foreach (var pair in toDestroy.ToArray())
				if (Time.time >= pair.Value) { toDestroy.Remove(pair); DestroyNow(pair.Key); }
			if (pendingScene != null)
			{
				string name = pendingScene; AsyncOperation op = pendingOperation;
				pendingScene = null; pendingOperation = null;
				// The requested scene loads at the end of the same frame, and its operation is
				// done then; in Unity an asynchronous load is spread over later frames.
				LoadScene(name);
				if (op != null) op.done0 = true;
			}
			Time.frameCount++;
		}

		/// <summary>Runs frames until the given seconds of game time have passed (at least one frame).</summary>
		public static void Run(float seconds)
		{
			float end = Time.unscaledTime + seconds;
			do Step(); while (Time.unscaledTime < end - 0.0001f);
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			return behaviours.ToArray().Where(mb => !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy && awakened.Contains(mb));
		}

		internal static void Awaken(GameObject go)
		{
			if (building || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray()) AwakenComponent(c);
			foreach (Transform child in go.transform.children.ToArray()) if (child.gameObject.activeSelf) Awaken(child.gameObject);
		}

		internal static void AwakenComponent(Component c)
		{
			if (building || c.destroyed) return;
			var mb = c as MonoBehaviour;
			if (!awakened.Contains(c))
			{
				awakened.Add(c);
				if (mb == null) return;
				behaviours.Add(mb);
				Call(mb, "Awake", null);
			}
			if (mb != null && mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable", null);
		}

		internal static void Disable(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && awakened.Contains(mb))
				{
					foreach (Coroutine co in mb.coroutines) co.done = true;
					if (mb.enabled) Call(mb, "OnDisable", null);
				}
			foreach (Transform child in go.transform.children.ToArray()) if (child.gameObject.activeSelf) Disable(child.gameObject);
		}

		internal static void QueueDestroy(Object o, float t) { toDestroy.Add(new KeyValuePair<Object, float>(o, Time.time + t)); }

		internal static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject go)
			{
				if (go.activeInHierarchy) Disable(go);
				DestroyTree(go);
				go.transform.parent?.children.Remove(go.transform);
			}
			else if (o is Transform) Debug.LogError("Can't destroy Transform component");
			else if (o is Component c)
			{
				if (c is MonoBehaviour mb && awakened.Contains(mb))
				{
					foreach (Coroutine co in mb.coroutines) co.done = true;
					if (mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnDisable", null);
					Call(mb, "OnDestroy", null);
				}
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				behaviours.Remove(c as MonoBehaviour);
			}
			else o.destroyed = true;
		}

		static void DestroyTree(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray()) DestroyTree(child.gameObject);
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour mb && awakened.Contains(mb)) Call(mb, "OnDestroy", null);
				c.destroyed = true;
				behaviours.Remove(c as MonoBehaviour);
				awakened.Remove(c); started.Remove(c);
			}
			go.destroyed = true;
			objects.Remove(go);
		}

		static MethodInfo Find(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
			return methods[(type, name)] = m;
		}

		/// <summary>Calls the method as a Unity message: a missing one is skipped, an IEnumerator result runs as a coroutine.</summary>
		public static bool Call(MonoBehaviour mb, string name, object arg)
		{
			MethodInfo m = Find(mb.GetType(), name);
			if (m == null) return false;
			object r;
			try { r = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException ex) { Report(ex.InnerException); return true; }
			if (r is IEnumerator e && !mb.destroyed) StartCoroutine(mb, e);
			return true;
		}

		internal static void Report(Exception e)
		{
			errors.Add(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
			Debug.LogException(e);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
		{
			if (routine == null) return null;
			if (!mb.gameObject.activeInHierarchy) { Debug.LogError("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!"); return null; }
			var c = new Coroutine { owner = mb };
			c.stack.Push(routine);
			mb.coroutines.Add(c);
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done || c.owner.destroyed) { c.done = true; coroutines.Remove(c); c.owner.coroutines.Remove(c); continue; }
				object w = c.waitFor;
				bool ready = endOfFrame ? w is WaitForEndOfFrame
					: w is float at ? Time.time >= at
					: w is AsyncOperation op ? op.isDone
					: w is Coroutine other ? other.done
					: !(w is WaitForEndOfFrame);
				if (ready && (endOfFrame || c.started != Time.frameCount)) Advance(c);
			}
		}

		static void Advance(Coroutine c)
		{
			c.started = Time.frameCount;
			while (!c.done)
			{
				if (c.stack.Count == 0) { c.done = true; break; }
				IEnumerator top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Report(e); c.done = true; break; }
				if (!more) { c.stack.Pop(); continue; }
				object cur = top.Current;
				if (cur is IEnumerator nested) { c.stack.Push(nested); continue; }
				c.waitFor = cur is WaitForSeconds ws ? (object)(Time.time + ws.seconds) : cur;
				return;
			}
		}
	}
}
