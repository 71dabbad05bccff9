// Stand-in for UnityEngine.PlayerPrefs: ints by key, 0 when missing; Save writes them to the file
// that the host opens at the next start.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int> ();
		static string file;

		public static IEnumerable<KeyValuePair<string, int>> all { get { return values; } }

		// Reads back what the last Save wrote there.
		public static void Open (string path)
		{
			file = path;
			values.Clear ();
			if (File.Exists (path))
				foreach (var line in File.ReadAllLines (path)) {
					var parts = line.Split ('=');
					values[parts[0]] = int.Parse (parts[1]);
				}
		}

		public static void SetInt (string key, int value)
		{
			values[key] = value;
		}

		public static int GetInt (string key)
		{
			return values.TryGetValue (key, out var value) ? value : 0;
		}

		public static void Save ()
		{
			File.WriteAllLines (file, values.Select (pair => pair.Key + "=" + pair.Value));
		}
	}
}
