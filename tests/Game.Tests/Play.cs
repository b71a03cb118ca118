using System.IO;
using UnityEngine;

/// <summary>A fresh game on the phone for each test: its own save file, then the player's commands.</summary>
public class Play
{
	public readonly Commands game;
	public string output = "";

	/// <summary>Starts the game on a new save; the given keys are written first (KEY, VALUE pairs), as a past session would have left them.</summary>
	public Play(params object[] saved)
	{
		// A fresh file per Play, named from a new Guid, so no test reads keys that another test
		// wrote.
		string path = Path.Combine(Path.GetTempPath(), "game-test-" + System.Guid.NewGuid().ToString("N") + ".prefs");
		var lines = new System.Text.StringBuilder();
		// KEY, VALUE pairs; a trailing key with no value is skipped, and a key that is not a
		// string throws. Ints are written as i, floats as f, the rest as s. Values use the
		// invariant culture, and both sides are escaped so a tab or newline cannot split a line.
		for (int i = 0; i + 1 < saved.Length; i += 2)
			lines.AppendLine((saved[i + 1] is int ? "i" : saved[i + 1] is float ? "f" : "s") + "\t" + System.Uri.EscapeDataString((string)saved[i]) + "\t"
				+ System.Uri.EscapeDataString(System.Convert.ToString(saved[i + 1], System.Globalization.CultureInfo.InvariantCulture)));
		File.WriteAllText(path, lines.ToString());
		game = new Commands(path);
	}

	/// <summary>Runs the commands, one a line, and keeps what they printed.</summary>
	public string Do(string commands)
	{
		// Cleared on each call, so the result holds only these commands' output.
		output = "";
		foreach (string line in commands.Split('\n')) output += game.Run(line);
		return output;
	}

	public string Show() { return Commands.Show(); }
	public static int Money { get { return PlayerPrefs.GetInt("money"); } }
}
