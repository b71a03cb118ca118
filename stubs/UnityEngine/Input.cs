// Stand-in for Unity's Input (touches, mouse, keys from the host's commands), GUI, GUITexture, GUIText, TextMesh and Animator (stand-in clips of timed events).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch
	{
		public int fingerId, tapCount;
		public Vector2 position, deltaPosition, rawPosition;
		public float deltaTime;
		public TouchPhase phase;
	}

	public enum KeyCode { None = 0, Backspace = 8, Return = 13, Escape = 27, Space = 32, A = 97, D = 100, S = 115, W = 119, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Mouse0 = 323 }
	public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

	public static class Input
	{
		static readonly List<Touch> touches0 = new List<Touch>();
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static readonly Queue<Action> pending = new Queue<Action>();
		static bool mouseHeld, mouseDown, mouseUp;
		static Vector2 touchAt;
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled = true;
		public static Vector3 acceleration;

		/// <summary>The host's input for the coming frames: a finger down at a screen point, then up.</summary>
		public static void Press(Vector2 screen) { pending.Enqueue(() => { touchAt = screen; mousePosition = screen; mouseHeld = mouseDown = true; touches0.Add(new Touch { position = screen, rawPosition = screen, phase = TouchPhase.Began, tapCount = 1 }); }); }
		public static void Release() { pending.Enqueue(() => { mouseHeld = false; mouseUp = true; for (int i = 0; i < touches0.Count; i++) { Touch t = touches0[i]; t.phase = TouchPhase.Ended; touches0[i] = t; } }); }
		public static void KeyDown(KeyCode k) { pending.Enqueue(() => { held.Add(k); down.Add(k); }); }
		public static void KeyUp(KeyCode k) { pending.Enqueue(() => { held.Remove(k); up.Add(k); }); }
		public static bool Idle { get { return pending.Count == 0; } }

		internal static void ResetAll() { touches0.Clear(); held.Clear(); down.Clear(); up.Clear(); pending.Clear(); mouseHeld = mouseDown = mouseUp = false; }

		internal static void BeginFrame()
		{
			touches0.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
			for (int i = 0; i < touches0.Count; i++) { Touch t = touches0[i]; t.phase = TouchPhase.Stationary; t.deltaTime = Time.deltaTime; touches0[i] = t; }
			down.Clear(); up.Clear(); mouseDown = mouseUp = false;
			if (pending.Count > 0) pending.Dequeue()();
			if (mouseDown) MouseMessage("OnMouseDown");
			if (mouseUp) MouseMessage("OnMouseUp");
		}

		// Unity sends OnMouseDown to the collider under the mouse, seen from the main camera.
		static void MouseMessage(string message)
		{
			Camera cam = Camera.main;
			if (cam != null && Physics.Raycast(cam.ScreenPointToRay(mousePosition), out RaycastHit hit))
				hit.collider.gameObject.SendMessage(message, SendMessageOptions.DontRequireReceiver);
		}

		public static Touch[] touches { get { return touches0.ToArray(); } }
		public static int touchCount { get { return touches0.Count; } }
		public static Touch GetTouch(int i) { return touches0[i]; }
		public static bool GetMouseButton(int b) { return b == 0 && mouseHeld; }
		public static bool GetMouseButtonDown(int b) { return b == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int b) { return b == 0 && mouseUp; }
		public static bool GetKey(KeyCode k) { return held.Contains(k); }
		public static bool GetKeyDown(KeyCode k) { return down.Contains(k); }
		public static bool GetKeyUp(KeyCode k) { return up.Contains(k); }
		public static bool GetKey(string k) { return held.Any(h => h.ToString().Equals(k, StringComparison.OrdinalIgnoreCase)); }
		public static bool GetButton(string b) { return false; }
		public static bool GetButtonDown(string b) { return false; }
		public static float GetAxis(string axis) { return 0f; }
		public static float GetAxisRaw(string axis) { return 0f; }
	}

	public class GUIStyleState { public Color textColor = Color.white; public Texture2D background; }
	public class Font : Object { }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
		public Font font;
		public TextAnchor alignment;
		public FontStyle fontStyle;
		public bool wordWrap;
		public GUIStyle() { }
		public GUIStyle(GUIStyle s) { normal = s.normal; fontSize = s.fontSize; font = s.font; alignment = s.alignment; }
	}
	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle(), button = new GUIStyle(), box = new GUIStyle();
		public Font font;
	}

	/// <summary>Immediate-mode GUI: the labels drawn this frame are kept for the host to print.</summary>
	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		public static Color color = Color.white, backgroundColor = Color.white, contentColor = Color.white;
		public static int depth;
		public static readonly List<string> labels = new List<string>();
		internal static void BeginFrame() { labels.Clear(); }
		public static void Label(Rect r, string text) { labels.Add(text); }
		public static void Label(Rect r, string text, GUIStyle s) { labels.Add(text); }
		public static void Label(Rect r, Texture t) { }
		public static void Box(Rect r, string text) { labels.Add(text); }
		public static bool Button(Rect r, string text) { return false; }
		public static bool Button(Rect r, Texture t) { return false; }
		public static void DrawTexture(Rect r, Texture t) { }
	}

	public class GUIElement : Behaviour
	{
		public bool HitTest(Vector3 screen) { return HitTest(screen, null); }
		public bool HitTest(Vector3 screen, Camera cam) { return enabled && gameObject.activeInHierarchy && GetScreenRect().Contains(screen); }
		public virtual Rect GetScreenRect() { return new Rect(); }
		public Rect GetScreenRect(Camera cam) { return GetScreenRect(); }
	}
	/// <summary>A screen-space picture: its transform's x and y are the viewport position, its scale the share of the screen, plus pixelInset.</summary>
	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		public override Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			return new Rect((p.x - s.x / 2) * Screen.width + pixelInset.x, (p.y - s.y / 2) * Screen.height + pixelInset.y,
				s.x * Screen.width + pixelInset.width, s.y * Screen.height + pixelInset.height);
		}
	}
	public class GUIText : GUIElement { public string text = ""; public Color color = Color.white; public int fontSize; }
	public class TextMesh : Component { public string text = ""; public Color color = Color.white; public int fontSize; public float characterSize = 1; }

	/// <summary>One stand-in clip: the events that the real animation would fire, at their times.</summary>
	public class AnimationClipEvents
	{
		public string state;
		public float length;
		public List<KeyValuePair<float, string>> events = new List<KeyValuePair<float, string>>();
	}

	/// <summary>An Animator that plays stand-in clips (art is missing, its events are not): each event is sent to the Animator's GameObject at its time.</summary>
	public class Animator : Behaviour
	{
		static readonly List<Animator> all = new List<Animator>();
		public readonly List<AnimationClipEvents> clips = new List<AnimationClipEvents>();
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		AnimationClipEvents current;
		float clipTime;
		int nextEvent;
		bool wasEnabled;
		public float speed = 1f;
		public bool applyRootMotion;
		public string currentState { get { return current?.state; } }

		public Animator() { all.Add(this); }

		/// <summary>Adds a stand-in clip: the first one added is the default state, played when the Animator is enabled.</summary>
		public Animator AddClip(string state, float length, params (float time, string evt)[] events)
		{
			clips.Add(new AnimationClipEvents { state = state, length = length, events = events.Select(e => new KeyValuePair<float, string>(e.time, e.evt)).ToList() });
			return this;
		}

		public void Play(string state) { Play(state, -1, 0f); }
		public void Play(string state, int layer) { Play(state, layer, 0f); }
		public void Play(string state, int layer, float normalizedTime)
		{
			current = clips.FirstOrDefault(c => c.state == state);
			clipTime = current == null ? 0 : normalizedTime * current.length;
			nextEvent = current == null ? 0 : current.events.Count(e => e.Key < clipTime);
		}
		public void SetTrigger(string name) { parameters[name] = true; if (clips.Any(c => c.state == name)) Play(name); }
		public void ResetTrigger(string name) { parameters.Remove(name); }
		public void SetBool(string name, bool v) { parameters[name] = v; if (v && clips.Any(c => c.state == name)) Play(name); }
		public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && v is bool b && b; }
		public void SetInteger(string name, int v) { parameters[name] = v; }
		public int GetInteger(string name) { return parameters.TryGetValue(name, out object v) && v is int i ? i : 0; }
		public void SetFloat(string name, float v) { parameters[name] = v; }
		public float GetFloat(string name) { return parameters.TryGetValue(name, out object v) && v is float f ? f : 0; }

		internal static void Tick()
		{
			all.RemoveAll(a => a.destroyed);
			foreach (Animator a in all.ToArray())
			{
				if (a.gameObject == null) continue;
				bool live = a.enabled && a.gameObject.activeInHierarchy;
				if (live && !a.wasEnabled && a.clips.Count > 0) a.Play(a.clips[0].state);
				a.wasEnabled = live;
				if (!live || a.current == null) continue;
				a.clipTime += Time.deltaTime * a.speed;
				AnimationClipEvents clip = a.current;
				while (a.current == clip && a.nextEvent < clip.events.Count && clip.events[a.nextEvent].Key <= a.clipTime)
					a.gameObject.SendMessage(clip.events[a.nextEvent++].Value, SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
