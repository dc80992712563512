using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the player, as a user would, on a saved game of its own.
class Player {
	readonly string prefs = Path.GetTempFileName();

	// Starts from a saved game holding these keys and values, e.g. "coin", 5000, "t1", "2909090".
	public Player(params object[] saved) {
		var lines = new List<string>();
		for (int i = 0; i < saved.Length; i += 2) {
			lines.Add((saved[i + 1] is int ? "i " : "s ") + saved[i] + " " + saved[i + 1]);
		}
		File.WriteAllLines(prefs, lines);
	}

	// Types the commands into a new run of the player and returns what it prints.
	public string Run(params string[] commands) {
		var start = new ProcessStartInfo("dotnet", Path.Combine(System.AppContext.BaseDirectory, "UnityPlayer.dll")) {
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
		};
		start.Environment["PLAYERPREFS"] = prefs;
		using var player = Process.Start(start);
		player.StandardInput.Write(string.Join("\n", commands) + "\n");
		player.StandardInput.Close();
		string output = player.StandardOutput.ReadToEnd();
		player.WaitForExit();
		return output;
	}

	// The last line that the player printed about NAME.
	public static string Line(string output, string name) {
		return output.Split('\n').Last(l => l.StartsWith(name + ":"));
	}

	// What the player saved, read from its file: "i coin 500" gives ["coin"] = "500".
	public Dictionary<string, string> Saved() {
		return File.ReadAllLines(prefs).Select(l => l.Split(' ', 3)).ToDictionary(p => p[1], p => p[2]);
	}
}
