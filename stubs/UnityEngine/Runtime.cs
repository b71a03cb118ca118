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
		internal static bool inFixed;
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
		public static int frameCount;
		public static float time { get { return time0; } }
		public static float deltaTime { get { return inFixed ? fixedDeltaTime : delta0; } }
		public static float unscaledDeltaTime { get { return Host.FrameTime; } }
		public static float unscaledTime { get { return unscaled0; } }
		internal static void BeginFrame(float dt) { unscaled0 += dt; delta0 = dt * timeScale; time0 += delta0; }
		internal static void Reset() { time0 = unscaled0 = delta0 = 0; timeScale = 1; fixedDeltaTime = 0.02f; frameCount = 0; }
	}

	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Debug
	{
		/// <summary>Every line logged, for the host to print.</summary>
		public static event Action<LogType, string> Logged;
		static void Write(LogType t, object m) { Logged?.Invoke(t, m == null ? "Null" : m.ToString()); }
		public static void Log(object m) { Write(LogType.Log, m); }
		/// <summary>
		/// The context object is ignored here; Unity uses it to select the object from the console.
		/// </summary>
		public static void Log(object m, Object context) { Write(LogType.Log, m); }
		public static void LogError(object m) { Write(LogType.Error, m); }
		public static void LogError(object m, Object context) { Write(LogType.Error, m); }
		public static void LogException(Exception e) { Write(LogType.Exception, e.ToString()); }
	}


	public static class Application
	{
		internal static string loadedLevelName0 = "";
		public static int targetFrameRate = -1;
		public static string loadedLevelName { get { return loadedLevelName0; } }
		public static void LoadLevel(string name) { Host.RequestLoad(name); }
		public static AsyncOperation LoadLevelAsync(string name) { return Host.RequestLoad(name); }
		/// <summary>
		/// This follows the folder of PlayerPrefs.path, whereas Unity gives a fixed per-platform
		/// folder.
		/// </summary>
		public static string persistentDataPath { get { return Path.GetDirectoryName(Path.GetFullPath(PlayerPrefs.path)); } }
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
		/// <summary>
		/// Unity keeps PlayerPrefs in platform storage (registry, plist and the like), not in a
		/// temp-folder text file.
		/// </summary>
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
	}
}

namespace UnityEngine.SceneManagement
{
	// Only the namespace is used (FlighAngleTutorial's using line).
	public static class SceneManager { }
}
