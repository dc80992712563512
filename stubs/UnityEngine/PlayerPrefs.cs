// Stand-in for the Unity engine's PlayerPrefs: ints and strings kept in memory, loaded from and
// saved to the file named by the environment variable PLAYERPREFS (default playerprefs.txt in
// the working folder), one "i key value" or "s key value" line a key.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class PlayerPrefs {
		static readonly string file = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";
		static readonly Dictionary<string, object> prefs = Load();

		static Dictionary<string, object> Load() {
			var loaded = new Dictionary<string, object>();
			if (File.Exists(file)) {
				foreach (var line in File.ReadAllLines(file)) {
					var part = line.Split(' ', 3);
					loaded[part[1]] = part[0] == "i" ? int.Parse(part[2]) : part[2];
				}
			}
			return loaded;
		}

		public static void Save() {
			File.WriteAllLines(file, prefs.Select(p => (p.Value is int ? "i " : "s ") + p.Key + " " + p.Value));
		}

		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static int GetInt(string key) => prefs.TryGetValue(key, out var value) && value is int i ? i : 0;
		public static string GetString(string key) => prefs.TryGetValue(key, out var value) && value is string s ? s : "";

		public static void SetInt(string key, int value) {
			prefs[key] = value;
		}

		public static void SetString(string key, string value) {
			prefs[key] = value;
		}

		public static void DeleteAll() {
			prefs.Clear();
		}
	}
}
