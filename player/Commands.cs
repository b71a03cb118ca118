/*
 * Turns one typed command into the taps, clicks, key presses and frame steps the running game
 * would get from a phone, and returns the result as text. The constructor resets Host, points
 * PlayerPrefs at the save file, listens to Debug.Logged, registers the scenes and loads
 * "mainMenu". Run parses a line and hands it to Tap, Click, Slide or the key and prefs branches,
 * which let frames pass through Settle or Host.Run. Run then flushes saved data and appends the
 * log lines OnLog gathered during the call. Show reads the scene's texts, controls and touch
 * targets, and drains Host.errors.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The player's commands: each turns into the taps, clicks and keys that a phone would give the game, then lets the frames run.</summary>
public class Commands
{
	/// <summary>
	/// Filled by OnLog while a command runs and emptied at the end of each Run, so a command's
	/// output only holds its own logs.
	/// </summary>
	readonly List<string> logs = new List<string>();
	public bool verbose;

	/// <summary>Starts the game as the phone would: the saved data from the file, then the first scene, "mainMenu".</summary>
	public Commands(string prefsPath)
	{
		Host.Reset();
		PlayerPrefs.path = prefsPath;
		Debug.Logged -= OnLog;
		Debug.Logged += OnLog;
		Scenes.RegisterAll();
		Host.LoadScene("mainMenu");
		Host.Run(0.5f);
	}

	/// <summary>
	/// Only a message's first line is kept, and any type but Log is prefixed, as in "Warning:
	/// text".
	/// </summary>
	void OnLog(LogType type, string message) { logs.Add((type == LogType.Log ? "" : type + ": ") + message.Split('\n')[0]); }

	public const string Help = @"commands:
  show                   the scene, its texts, labels and buttons, money, hours, the plane
  tap NAME               touch an object (a city pin, ""play"", a GUITexture button)
  hold NAME SECONDS      keep a finger on it
  click NAME             press a uGUI button (only when it is on screen and interactable)
  slide NAME VALUE       move a slider (the throttle)
  key NAME               press a key (Escape)
  wait SECONDS           let game time pass
  set KEY VALUE          change saved data (e.g. a date, to come back later)
  get KEY                read saved data
  quit";

	public string Run(string line)
	{
		string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		// A blank line or one starting with "#" returns nothing, before any flush or log output.
		if (w.Length == 0 || w[0].StartsWith("#")) return "";
		var output = new StringBuilder();
		try
		{
			string arg = w.Length > 1 ? w[1] : null;
			switch (w[0].ToLowerInvariant())
			{
				case "show": output.AppendLine(Show()); break;
				case "tap": output.Append(Tap(arg, 0f)); break;
				case "hold": output.Append(Tap(arg, Num(w, 2))); break;
				case "click": output.Append(Click(arg)); break;
				case "slide": output.Append(Slide(arg, Num(w, 2))); break;
				case "key":
					KeyCode k = (KeyCode)Enum.Parse(typeof(KeyCode), arg, true);
					Input.KeyDown(k); Input.KeyUp(k); Settle(0.25f);
					break;
				case "wait": Host.Run(Num(w, 1)); break;
				// The value is every word after the key up to the first word starting with "#", so
				// "set time 12 # later" stores "12". The stored value is then read back through
				// Get.
				case "set": Set(arg, string.Join(" ", w.Skip(2).TakeWhile(x => !x.StartsWith("#")))); output.AppendLine(arg + " = " + Get(arg)); break;
				case "get": output.AppendLine(arg + " = " + Get(arg)); break;
				case "help": output.AppendLine(Help); break;
				default: output.AppendLine("unknown command: " + w[0] + " (help lists them)"); break;
			}
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
		{
			// A bad number gives FormatException, a missing argument IndexOutOfRangeException, and
			// an unknown key name from Enum.Parse ArgumentException. Any other exception leaves
			// Run.
			output.AppendLine("can't do that: " + e.Message);
		}
		PlayerPrefs.Flush();
		// Identical lines are merged with a count, so three "saved" logs print once with "(x3)".
		// Unless verbose, lines starting with "Flurry" or "Exception", or reading as a number, are
		// hidden.
		foreach (var g in logs.GroupBy(l => l).Where(g => verbose || !(g.Key.StartsWith("Flurry") || float.TryParse(g.Key, out _) || g.Key.StartsWith("Exception"))))
			output.AppendLine("  log: " + g.Key + (g.Count() > 1 ? " (x" + g.Count() + ")" : ""));
		logs.Clear();
		return output.ToString();
	}

	static float Num(string[] w, int i) { return float.Parse(w[i], CultureInfo.InvariantCulture); }

	/// <summary>
	/// Steps frames until Input reports idle, then lets the given seconds of game time pass.
	/// </summary>
	static void Settle(float seconds)
	{
		while (!Input.Idle) Host.Step();
		Host.Run(seconds);
	}

	string Tap(string name, float seconds)
	{
		GameObject go = GameObject.Find(name);
		if (go == null) return "no " + name + " on screen\n";
		Vector2 at;
		if (Scenes.Holds.TryGetValue(go, out var hold))
		{
			hold.down();
			// A hold lasts at least one frame, so a zero-second tap still has a frame between down
			// and up.
			Host.Run(Mathf.Max(seconds, Host.FrameTime));
			hold.up();
			Settle(0.25f);
			return "";
		}
		if (go.GetComponent<GUIElement>() != null) at = go.GetComponent<GUIElement>().GetScreenRect().center;
		else if (go.GetComponent<Collider>() != null && Camera.main != null) at = Camera.main.WorldToScreenPoint(go.GetComponent<Collider>().bounds.center);
		else return name + " can't be touched\n";
		Input.Press(at);
		// One Step after Press lets the game see the touch begin before any hold time runs; Run(0)
		// then adds nothing.
		Host.Step();
		Host.Run(seconds);
		Input.Release();
		Settle(0.25f);
		return "";
	}

	static Selectable Control(string name, out string why)
	{
		why = null;
		Selectable s = UnityEngine.Object.FindObjectsOfType<Selectable>().FirstOrDefault(b => b.name == name);
		if (s == null) why = "no " + name + " on screen\n";
		else if (!s.interactable) why = name + " is not interactable\n";
		else if (Covered(s)) why = name + " is covered\n";
		// Null whenever a reason is set, so callers check why before the cast result.
		return why == null ? s : null;
	}

	/// <summary>A later sibling of the control or of a parent, drawn over it, takes the tap when its CanvasGroup blocks raycasts.</summary>
	static bool Covered(Selectable s)
	{
		// Climbs from the control to the root, checking the later siblings at each level; the
		// root's own siblings are not checked.
		for (Transform t = s.transform; t.parent != null; t = t.parent)
			for (int i = t.GetSiblingIndex() + 1; i < t.parent.childCount; i++)
			{
				CanvasGroup g = t.parent.GetChild(i).GetComponent<CanvasGroup>();
				if (g != null && g.gameObject.activeInHierarchy && g.blocksRaycasts) return true;
			}
		return false;
	}

	string Click(string name)
	{
		var b = Control(name, out string why) as Button;
		if (why != null) return why;
		if (b == null) return name + " is not a button\n";
		try { b.onClick.Invoke(); }
		catch (Exception e) { e = e.InnerException ?? e; Host.errors.Add(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace); Debug.LogException(e); }
		Settle(0.25f);
		return "";
	}

	string Slide(string name, float value)
	{
		var s = Control(name, out string why) as Slider;
		if (why != null) return why;
		if (s == null) return name + " is not a slider\n";
		s.value = value;
		Settle(0.1f);
		return "";
	}

	static string Get(string key)
	{
		if (!PlayerPrefs.HasKey(key)) return "(none)";
		// int.MinValue and NaN act as sentinels: a key counts as an int when GetInt returns
		// something other than its default.
		if (PlayerPrefs.GetInt(key, int.MinValue) != int.MinValue) return PlayerPrefs.GetInt(key).ToString(CultureInfo.InvariantCulture);
		if (!float.IsNaN(PlayerPrefs.GetFloat(key, float.NaN))) return PlayerPrefs.GetFloat(key).ToString(CultureInfo.InvariantCulture);
		return "\"" + PlayerPrefs.GetString(key) + "\"";
	}

	/// <summary>Keeps the saved type of a key; a new key takes the type its value reads as.</summary>
	static void Set(string key, string value)
	{
		bool isInt = PlayerPrefs.GetInt(key, int.MinValue) != int.MinValue, isFloat = !float.IsNaN(PlayerPrefs.GetFloat(key, float.NaN));
		// An existing int key stays int, so "1.5" there throws FormatException, which Run reports.
		// A new key "3" becomes an int, "2.5" a float and "abc" a string. An existing string key
		// stays a string even for a number.
		if (isInt || (!isFloat && !PlayerPrefs.HasKey(key) && int.TryParse(value, out _))) PlayerPrefs.SetInt(key, int.Parse(value, CultureInfo.InvariantCulture));
		else if (isFloat || (!PlayerPrefs.HasKey(key) && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out _))) PlayerPrefs.SetFloat(key, float.Parse(value, CultureInfo.InvariantCulture));
		else PlayerPrefs.SetString(key, value);
	}

	/// <summary>What the screen shows now.</summary>
	public static string Show()
	{
		var s = new StringBuilder();
		s.AppendLine("scene: " + Application.loadedLevelName);
		// Hours show at most two decimals, so 3.456 prints as 3.46.
		s.AppendLine("money: " + PlayerPrefs.GetInt("money") + "  hours: " + PlayerPrefs.GetFloat("time").ToString("0.##", CultureInfo.InvariantCulture));
		var texts = UnityEngine.Object.FindObjectsOfType<Text>().Where(t => t.enabled && !string.IsNullOrEmpty(t.text)).Select(t => t.name + ": " + t.text.Replace("\n", " / ")).ToList();
		texts.AddRange(UnityEngine.Object.FindObjectsOfType<TextMesh>().Where(t => !string.IsNullOrEmpty(t.text)).Select(t => t.name + ": " + t.text));
		if (texts.Count > 0) s.AppendLine("texts: " + string.Join(" | ", texts));
		if (GUI.labels.Count > 0) s.AppendLine("labels: " + string.Join(" | ", GUI.labels.Where(l => !string.IsNullOrEmpty(l)).Select(l => l.Replace("\n", " / "))));
		// A control is marked locked when it is not interactable or is covered by a blocking
		// CanvasGroup; sliders add their value.
		var buttons = UnityEngine.Object.FindObjectsOfType<Selectable>().Select(b => b.name + (b.interactable && !Covered(b) ? "" : " (locked)") + (b is Slider sl ? "=" + sl.value.ToString("0.##", CultureInfo.InvariantCulture) : "")).ToList();
		if (buttons.Count > 0) s.AppendLine("buttons: " + string.Join(", ", buttons));
		var pins = UnityEngine.Object.FindObjectsOfType<Collider>().Where(c => c.gameObject.layer == Build.TouchLayer).Select(c => c.name).ToList();
		if (pins.Count > 0) s.AppendLine("touch: " + string.Join(", ", pins));
		var gui = UnityEngine.Object.FindObjectsOfType<GUITexture>().Where(g => g.enabled).Select(g => g.name).ToList();
		if (gui.Count > 0) s.AppendLine("gui buttons: " + string.Join(", ", gui));
		string plane = Scenes.PlaneState();
		if (plane != null) s.AppendLine(plane);
		// Errors are grouped by their first two lines, the message and the top stack line, and are
		// cleared so each is reported once.
		foreach (var e in Host.errors.GroupBy(e => string.Join(" ", e.Split('\n').Take(2)).Trim()))
			s.AppendLine("error: " + e.Key + (e.Count() > 1 ? " (x" + e.Count() + ")" : ""));
		Host.errors.Clear();
		return s.ToString().TrimEnd();
	}
}
