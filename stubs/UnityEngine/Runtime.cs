// Stand-in for Unity's Time (simulated frames), Debug, Application, SceneManager and PlayerPrefs (typed values kept in a file).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		static float time0, unscaled0, delta0;
		internal static float levelLoadTime;
		internal static bool inFixed;
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
		public static float maximumDeltaTime = 0.3333f;
		public static int frameCount;
		public static float time { get { return time0; } }
		public static float fixedTime { get { return time0; } }
		public static float deltaTime { get { return inFixed ? fixedDeltaTime : delta0; } }
		public static float smoothDeltaTime { get { return delta0; } }
		public static float unscaledDeltaTime { get { return Host.FrameTime; } }
		public static float unscaledTime { get { return unscaled0; } }
		public static float realtimeSinceStartup { get { return unscaled0; } }
		public static float timeSinceLevelLoad { get { return time0 - levelLoadTime; } }
		internal static void BeginFrame(float dt) { unscaled0 += dt; delta0 = dt * timeScale; time0 += delta0; }
		internal static void Reset() { time0 = unscaled0 = delta0 = levelLoadTime = 0; timeScale = 1; fixedDeltaTime = 0.02f; frameCount = 0; }
	}

	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Debug
	{
		/// <summary>Every line logged, for the host to print.</summary>
		public static event Action<LogType, string> Logged;
		static void Write(LogType t, object m) { Logged?.Invoke(t, m == null ? "Null" : m.ToString()); }
		public static void Log(object m) { Write(LogType.Log, m); }
		public static void Log(object m, Object context) { Write(LogType.Log, m); }
		public static void LogFormat(string f, params object[] a) { Write(LogType.Log, string.Format(f, a)); }
		public static void LogWarning(object m) { Write(LogType.Warning, m); }
		public static void LogWarning(object m, Object context) { Write(LogType.Warning, m); }
		public static void LogError(object m) { Write(LogType.Error, m); }
		public static void LogError(object m, Object context) { Write(LogType.Error, m); }
		public static void LogErrorFormat(string f, params object[] a) { Write(LogType.Error, string.Format(f, a)); }
		public static void LogException(Exception e) { Write(LogType.Exception, e.ToString()); }
		public static void DrawLine(Vector3 a, Vector3 b) { }
		public static void DrawLine(Vector3 a, Vector3 b, Color c) { }
		public static void DrawRay(Vector3 a, Vector3 d) { }
		public static void DrawRay(Vector3 a, Vector3 d, Color c) { }
		public static bool isDebugBuild { get { return true; } }
	}

	public enum RuntimePlatform { Android, IPhonePlayer, WindowsEditor, OSXEditor, LinuxPlayer }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		internal static string loadedLevelName0 = "";
		public static int targetFrameRate = -1;
		public static bool runInBackground;
		public static string loadedLevelName { get { return loadedLevelName0; } }
		public static int loadedLevel { get { return Array.IndexOf(Host.SceneNames, loadedLevelName0); } }
		public static void LoadLevel(string name) { Host.RequestLoad(name); }
		public static void LoadLevel(int index) { Host.RequestLoad(Host.SceneNames[index]); }
		public static AsyncOperation LoadLevelAsync(string name) { return Host.RequestLoad(name); }
		public static AsyncOperation LoadLevelAsync(int index) { return Host.RequestLoad(Host.SceneNames[index]); }
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isMobilePlatform { get { return true; } }
		public static bool isEditor { get { return false; } }
		public static NetworkReachability internetReachability { get { return NetworkReachability.NotReachable; } }
		public static string persistentDataPath { get { return Path.GetDirectoryName(Path.GetFullPath(PlayerPrefs.path)); } }
		public static string dataPath { get { return persistentDataPath; } }
		public static string version { get { return "1.0"; } }
		public static bool quitRequested;
		public static void Quit() { quitRequested = true; PlayerPrefs.Flush(); }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
		/// <summary>Writes a blank image file, as the screen would be captured (there is no renderer).</summary>
		public static void CaptureScreenshot(string file)
		{
			string path = Path.IsPathRooted(file) ? file : Path.Combine(persistentDataPath, file);
			File.WriteAllBytes(path, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/5+hHgAHggJ/PchI7wAAAABJRU5ErkJggg=="));
			Debug.Log("Screenshot saved to " + path);
		}
	}

	/// <summary>Typed values kept in a file; reading a key with another type answers the default, as Unity does.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string path0 = Path.Combine(Path.GetTempPath(), "playerprefs.txt");
		static bool dirty;

		/// <summary>The file that holds the saved values; setting it loads that file.</summary>
		public static string path
		{
			get { return path0; }
			set { path0 = value; Load(); }
		}

		static void Load()
		{
			values.Clear();
			if (!File.Exists(path0)) return;
			foreach (string line in File.ReadAllLines(path0))
			{
				string[] p = line.Split('\t');
				if (p.Length < 3) continue;
				string key = Uri.UnescapeDataString(p[1]), v = Uri.UnescapeDataString(p[2]);
				values[key] = p[0] == "i" ? int.Parse(v, CultureInfo.InvariantCulture) : p[0] == "f" ? (object)float.Parse(v, CultureInfo.InvariantCulture) : v;
			}
		}

		public static void Flush()
		{
			if (!dirty) return;
			dirty = false;
			File.WriteAllLines(path0, values.Select(kv => (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t" + Uri.EscapeDataString(kv.Key) + "\t"
				+ Uri.EscapeDataString(Convert.ToString(kv.Value, CultureInfo.InvariantCulture))));
		}

		static void Set(string key, object v) { values[key] = v; dirty = true; }
		static T Get<T>(string key, T def) { return values.TryGetValue(key, out object v) && v is T t ? t : def; }
		public static void SetInt(string key, int v) { Set(key, v); }
		public static void SetFloat(string key, float v) { Set(key, v); }
		public static void SetString(string key, string v) { Set(key, v ?? ""); }
		public static int GetInt(string key) { return Get(key, 0); }
		public static int GetInt(string key, int def) { return Get(key, def); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static float GetFloat(string key, float def) { return Get(key, def); }
		public static string GetString(string key) { return Get(key, ""); }
		public static string GetString(string key, string def) { return Get(key, def); }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { dirty |= values.Remove(key); }
		public static void DeleteAll() { values.Clear(); dirty = true; }
		public static void Save() { Flush(); }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene { public string name; public int buildIndex; }
	public enum LoadSceneMode { Single, Additive }
	public static class SceneManager
	{
		public static Scene GetActiveScene() { return new Scene { name = Application.loadedLevelName, buildIndex = Application.loadedLevel }; }
		public static void LoadScene(string name) { Application.LoadLevel(name); }
		public static void LoadScene(int index) { Application.LoadLevel(index); }
		public static void LoadScene(string name, LoadSceneMode mode) { Application.LoadLevel(name); }
		public static AsyncOperation LoadSceneAsync(string name) { return Application.LoadLevelAsync(name); }
		public static AsyncOperation LoadSceneAsync(int index) { return Application.LoadLevelAsync(index); }
	}
}
