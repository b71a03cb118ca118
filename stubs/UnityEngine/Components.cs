// Stand-in for Unity's rendering, audio, camera and asset types: state only, no rendering.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { public int width = 64, height = 64; }
	public class Texture2D : Texture { public Texture2D() { } public Texture2D(int w, int h) { width = w; height = h; } }
	public class Sprite : Object
	{
		public Texture2D texture;
		public Rect rect;
		public static Sprite Create(Texture2D t, Rect r, Vector2 pivot) { return new Sprite { texture = t, rect = r }; }
	}
	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
	}

	/// <summary>An asset whose text a game reads (Resources.Load).</summary>
	public class TextAsset : Object
	{
		public string text = "";
	}

	/// <summary>Resources.Load reads the game's Assets/Resources folder, copied beside the build.</summary>
	public static class Resources
	{
		public static string root = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources");
		public static Object Load(string path) { return Load(path, typeof(TextAsset)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type type)
		{
			// Only text assets load in this stub: any other type, such as Sprite or GameObject,
			// gives null, where Unity loads it from Resources.
			if (type != typeof(TextAsset) && type != typeof(Object)) return null;
			string file = Directory.Exists(root) ? Directory.GetFiles(root, "*", SearchOption.AllDirectories)
				.FirstOrDefault(f => Path.ChangeExtension(Path.GetRelativePath(root, f), null).Replace('\\', '/') == path) : null;
			return file == null ? null : new TextAsset { name = Path.GetFileNameWithoutExtension(file), text = File.ReadAllText(file) };
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		// Seen by a camera: its position inside some camera's view.
		public bool isVisible
		{
			get
			{
				// This stub tests only the transform's position against each camera's viewport and
				// ignores depth; Unity's isVisible goes by the renderer's bounds.
				if (!enabled || !gameObject.activeInHierarchy) return false;
				foreach (Camera c in Camera.allCameras)
				{
					Vector3 v = c.WorldToViewportPoint(transform.position);
					if (v.x >= 0 && v.x <= 1 && v.y >= 0 && v.y <= 1) return true;
				}
				return false;
			}
		}
	}
	public class MeshRenderer : Renderer { }
	public class LineRenderer : Renderer
	{
		public Vector3[] points = new Vector3[2];
		public float startWidth, endWidth;
		public void SetPosition(int i, Vector3 p) { points[i] = p; }
		public void SetWidth(float a, float b) { startWidth = a; endWidth = b; }
	}

	public class AudioClip : Object { public float length = 1f; }
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1f, dopplerLevel = 1f;
		public bool loop;
		bool playing;
		/// <summary>The clips started by PlayOneShot, most recent last (state only; nothing sounds).</summary>
		public readonly List<AudioClip> oneShots = new List<AudioClip>();
		public void Play() { playing = clip != null; }
		public void PlayOneShot(AudioClip c) { if (c != null) oneShots.Add(c); }
		public void PlayOneShot(AudioClip c, float v) { PlayOneShot(c); }
		/// <summary>
		/// Does nothing in this stub; Unity plays the clip from a temporary audio source placed at
		/// the point.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip c, Vector3 p) { }
	}

	/// <summary>A camera: an orthographic view of the world onto the fixed screen (every scene's camera is one).</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f, nearClipPlane = 0.3f;
		public static Camera main { get { GameObject go = GameObject.FindGameObjectWithTag("MainCamera"); return go != null ? go.GetComponent<Camera>() : null; } }
		public static Camera[] allCameras { get { return FindObjectsOfType<Camera>(); } }
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 p)
		{
			float nx = (p.x / Screen.width * 2 - 1) * orthographicSize * aspect, ny = (p.y / Screen.height * 2 - 1) * orthographicSize;
			return new Ray(transform.position + transform.rotation * new Vector3(nx, ny, nearClipPlane), transform.forward);
		}
		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (w - transform.position);
			return new Vector3((l.x / (orthographicSize * aspect) + 1) / 2 * Screen.width, (l.y / orthographicSize + 1) / 2 * Screen.height, l.z);
		}
		public Vector3 WorldToViewportPoint(Vector3 w) { Vector3 s = WorldToScreenPoint(w); return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z); }
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}
}
