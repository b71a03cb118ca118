// Stand-in for Unity's Input (touches, mouse, keys from the host's commands), GUI, GUITexture, TextMesh and Animator (stand-in clips of timed events).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public static class Input
	{
		static readonly List<Touch> touches0 = new List<Touch>();
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		static readonly Queue<Action> pending = new Queue<Action>();
		static bool mouseHeld, mouseDown;
		static Vector3 mousePosition;

		/// <summary>The host's input for the coming frames: a finger down at a screen point, then up.</summary>
		public static void Press(Vector2 screen) { pending.Enqueue(() => { mousePosition = screen; mouseHeld = mouseDown = true; touches0.Add(new Touch { position = screen, phase = TouchPhase.Began }); }); }
		public static void Release() { pending.Enqueue(() => { mouseHeld = false; for (int i = 0; i < touches0.Count; i++) { Touch t = touches0[i]; t.phase = TouchPhase.Ended; touches0[i] = t; } }); }
		public static void KeyDown(KeyCode k) { pending.Enqueue(() => { held.Add(k); down.Add(k); }); }
		public static void KeyUp(KeyCode k) { pending.Enqueue(() => held.Remove(k)); }
		public static bool Idle { get { return pending.Count == 0; } }

		internal static void ResetAll() { touches0.Clear(); held.Clear(); down.Clear(); pending.Clear(); mouseHeld = mouseDown = false; }

		internal static void BeginFrame()
		{
			touches0.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
			for (int i = 0; i < touches0.Count; i++) { Touch t = touches0[i]; t.phase = TouchPhase.Stationary; touches0[i] = t; }
			down.Clear(); mouseDown = false;
			if (pending.Count > 0) pending.Dequeue()();
			if (mouseDown) MouseDown();
		}

		// Unity sends OnMouseDown to the collider under the mouse, seen from the main camera.
		static void MouseDown()
		{
			Camera cam = Camera.main;
			if (cam != null && Physics.Raycast(cam.ScreenPointToRay(mousePosition), out RaycastHit hit))
				hit.collider.gameObject.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
		}

		public static Touch[] touches { get { return touches0.ToArray(); } }
		public static int touchCount { get { return touches0.Count; } }
		public static Touch GetTouch(int i) { return touches0[i]; }
		public static bool GetMouseButton(int b) { return b == 0 && mouseHeld; }
		public static bool GetKey(KeyCode k) { return held.Contains(k); }
		public static bool GetKeyDown(KeyCode k) { return down.Contains(k); }
		public static bool GetKey(string k) { return held.Any(h => h.ToString().Equals(k, StringComparison.OrdinalIgnoreCase)); }
		public static float GetAxis(string axis) { return 0f; }
	}

	public class GUISkin : Object { }

	/// <summary>Immediate-mode GUI: the labels drawn this frame are kept for the host to print.</summary>
	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		public static readonly List<string> labels = new List<string>();
		internal static void BeginFrame() { labels.Clear(); }
		public static void Label(Rect r, string text) { labels.Add(text); }
	}

	public class GUIElement : Behaviour
	{
		public bool HitTest(Vector3 screen) { return enabled && gameObject.activeInHierarchy && GetScreenRect().Contains(screen); }
		public virtual Rect GetScreenRect() { return new Rect(); }
	}
	/// <summary>A screen-space picture: its transform's x and y are the viewport position, its scale the share of the screen.</summary>
	public class GUITexture : GUIElement
	{
		public override Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			return new Rect((p.x - s.x / 2) * Screen.width, (p.y - s.y / 2) * Screen.height, s.x * Screen.width, s.y * Screen.height);
		}
	}
	public class TextMesh : Component { public string text = ""; }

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
		AnimationClipEvents current;
		float clipTime;
		int nextEvent;
		bool wasEnabled;
		public float speed = 1f;

		public Animator() { all.Add(this); }

		/// <summary>Adds a stand-in clip: the first one added is the default state, played when the Animator is enabled.</summary>
		public Animator AddClip(string state, float length, params (float time, string evt)[] events)
		{
			clips.Add(new AnimationClipEvents { state = state, length = length, events = events.Select(e => new KeyValuePair<float, string>(e.time, e.evt)).ToList() });
			return this;
		}

		public void Play(string state)
		{
			current = clips.FirstOrDefault(c => c.state == state);
			clipTime = 0;
			nextEvent = 0;
		}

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
