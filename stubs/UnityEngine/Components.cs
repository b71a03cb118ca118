// Stand-in for Unity's rendering, audio, camera, animation and asset types: state only, no rendering.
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
	public class Shader : Object { public static Shader Find(string n) { return new Shader { name = n }; } }
	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset, mainTextureScale = Vector2.one;
		public Shader shader;
		public Material() { }
		public Material(Material m) { color = m.color; mainTexture = m.mainTexture; mainTextureOffset = m.mainTextureOffset; }
		public void SetTextureOffset(string n, Vector2 o) { mainTextureOffset = o; }
		public Vector2 GetTextureOffset(string n) { return mainTextureOffset; }
		public void SetColor(string n, Color c) { color = c; }
	}
	public class PhysicMaterial : Object { }

	/// <summary>An asset whose text a game reads (Resources.Load).</summary>
	public class TextAsset : Object
	{
		public string text = "";
		public byte[] bytes { get { return System.Text.Encoding.UTF8.GetBytes(text); } }
	}

	/// <summary>Resources.Load reads the game's Assets/Resources folder, copied beside the build.</summary>
	public static class Resources
	{
		public static string root = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources");
		public static Object Load(string path) { return Load(path, typeof(TextAsset)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type type)
		{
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
		public Material sharedMaterial { get { return material; } set { material = value; } }
		public Material[] materials { get { return new[] { material }; } set { material = value[0]; } }
		public int sortingOrder;
		public string sortingLayerName = "Default";
		// Seen by a camera: its position inside some camera's view.
		public bool isVisible
		{
			get
			{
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
	public class SpriteRenderer : Renderer { public Sprite sprite; public Color color = Color.white; public bool flipX, flipY; }
	public class LineRenderer : Renderer
	{
		public Vector3[] points = new Vector3[2];
		public bool useWorldSpace = true;
		public float startWidth, endWidth;
		public Color startColor, endColor;
		public int positionCount { get { return points.Length; } set { Array.Resize(ref points, value); } }
		public int numPositions { get { return positionCount; } set { positionCount = value; } }
		public void SetVertexCount(int n) { positionCount = n; }
		public void SetPosition(int i, Vector3 p) { points[i] = p; }
		public Vector3 GetPosition(int i) { return points[i]; }
		public void SetWidth(float a, float b) { startWidth = a; endWidth = b; }
		public void SetColors(Color a, Color b) { startColor = a; endColor = b; }
	}
	public class TrailRenderer : Renderer { }

	public class AudioClip : Object { public float length = 1f; }
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f, time, dopplerLevel = 1f;
		public bool loop, mute, playOnAwake = true;
		bool playing;
		/// <summary>The clips started by PlayOneShot, most recent last (state only; nothing sounds).</summary>
		public readonly List<AudioClip> oneShots = new List<AudioClip>();
		public bool isPlaying { get { return playing; } }
		public void Play() { playing = clip != null; }
		public void Play(ulong delay) { Play(); }
		public void PlayDelayed(float d) { Play(); }
		public void Stop() { playing = false; }
		public void Pause() { playing = false; }
		public void UnPause() { playing = clip != null; }
		public void PlayOneShot(AudioClip c) { if (c != null) oneShots.Add(c); }
		public void PlayOneShot(AudioClip c, float v) { PlayOneShot(c); }
		public static void PlayClipAtPoint(AudioClip c, Vector3 p) { }
	}
	public class AudioListener : Behaviour { public static float volume = 1f; public static bool pause; }

	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

	/// <summary>A camera: an orthographic or perspective view of the world onto the fixed screen.</summary>
	public class Camera : Behaviour
	{
		public bool orthographic = true;
		public float orthographicSize = 5f, fieldOfView = 60f, nearClipPlane = 0.3f, farClipPlane = 1000f, depth;
		public Color backgroundColor;
		public CameraClearFlags clearFlags;
		public int cullingMask = -1;
		public Rect rect = new Rect(0, 0, 1, 1);
		public static Camera main { get { GameObject go = GameObject.FindGameObjectWithTag("MainCamera"); return go != null ? go.GetComponent<Camera>() : null; } }
		public static Camera[] allCameras { get { return FindObjectsOfType<Camera>(); } }
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }

		public Ray ScreenPointToRay(Vector3 p)
		{
			if (orthographic) return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane)), transform.forward);
			Vector3 v = ViewDirection(p);
			return new Ray(transform.position, v);
		}
		Vector3 ViewDirection(Vector3 p)
		{
			float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad), nx = (p.x / Screen.width * 2 - 1) * h * aspect, ny = (p.y / Screen.height * 2 - 1) * h;
			return (transform.rotation * new Vector3(nx, ny, 1)).normalized;
		}
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			if (!orthographic) return transform.position + transform.rotation * new Vector3(0, 0, 0) + ViewDirection(p) * p.z;
			float nx = (p.x / Screen.width * 2 - 1) * orthographicSize * aspect, ny = (p.y / Screen.height * 2 - 1) * orthographicSize;
			return transform.position + transform.rotation * new Vector3(nx, ny, p.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (w - transform.position);
			if (orthographic)
				return new Vector3((l.x / (orthographicSize * aspect) + 1) / 2 * Screen.width, (l.y / orthographicSize + 1) / 2 * Screen.height, l.z);
			float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad), z = l.z == 0 ? 1e-5f : l.z;
			return new Vector3((l.x / z / (h * aspect) + 1) / 2 * Screen.width, (l.y / z / h + 1) / 2 * Screen.height, l.z);
		}
		public Vector3 WorldToViewportPoint(Vector3 w) { Vector3 s = WorldToScreenPoint(w); return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z); }
		public Vector3 ViewportToWorldPoint(Vector3 v) { return ScreenToWorldPoint(new Vector3(v.x * Screen.width, v.y * Screen.height, v.z)); }
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static bool fullScreen = true;
		public static int sleepTimeout;
		public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
		public static float dpi { get { return 320f; } }
	}
	public enum ScreenOrientation { Portrait, LandscapeLeft, LandscapeRight, AutoRotation }
	public static class SleepTimeout { public const int NeverSleep = -1; }

	public class ParticleSystem : Component
	{
		bool playing;
		public bool isPlaying { get { return playing; } }
		public bool loop;
		public void Play() { playing = true; }
		public void Stop() { playing = false; }
		public void Clear() { }
		public void Emit(int n) { }
	}

	public class Animation : Behaviour
	{
		public bool isPlaying;
		public bool Play() { isPlaying = true; return true; }
		public bool Play(string n) { isPlaying = true; return true; }
		public void Stop() { isPlaying = false; }
	}
}
