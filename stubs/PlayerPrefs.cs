// Stand-in for Unity's PlayerPrefs (the phone's saved settings): kept in memory; Save writes them to
// PlayerPrefs.txt in the working directory, read back at first use, so progress survives a restart.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly string FILE = "PlayerPrefs.txt";
		static Dictionary<string, object> prefs;

		static Dictionary<string, object> Prefs {
			get {
				if (prefs == null) {
					prefs = new Dictionary<string, object> ();
					if (File.Exists (FILE)) {
						foreach (string line in File.ReadAllLines (FILE)) {
							string[] parts = line.Split ('\t');
							if (parts [0] == "int") {
								prefs [parts [1]] = int.Parse (parts [2], CultureInfo.InvariantCulture);
							} else if (parts [0] == "float") {
								prefs [parts [1]] = float.Parse (parts [2], CultureInfo.InvariantCulture);
							} else {
								prefs [parts [1]] = parts [2];
							}
						}
					}
				}
				return prefs;
			}
		}

		static T Get<T> (string key, T defaultValue)
		{
			object value;
			if (Prefs.TryGetValue (key, out value) && value is T) {
				return (T)value;
			}
			return defaultValue;
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			return Get (key, defaultValue);
		}

		public static void SetInt (string key, int value)
		{
			Prefs [key] = value;
		}

		public static float GetFloat (string key, float defaultValue = 0f)
		{
			return Get (key, defaultValue);
		}

		public static void SetFloat (string key, float value)
		{
			Prefs [key] = value;
		}

		public static string GetString (string key, string defaultValue = "")
		{
			return Get (key, defaultValue);
		}

		public static void SetString (string key, string value)
		{
			Prefs [key] = value;
		}

		/// <summary>
		/// Only this call writes the file; Unity also writes preferences to disk when the
		/// application quits, which this stub does not do.
		/// </summary>
		public static void Save ()
		{
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, object> pref in Prefs) {
				string kind = pref.Value is int ? "int" : pref.Value is float ? "float" : "string";
				lines.Add (kind + "\t" + pref.Key + "\t" + string.Format (CultureInfo.InvariantCulture, "{0}", pref.Value));
			}
			File.WriteAllLines (FILE, lines);
		}

		public static void DeleteAll ()
		{
			prefs = new Dictionary<string, object> ();
		}
	}
}
