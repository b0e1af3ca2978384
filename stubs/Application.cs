// Stand-in for the Unity engine: levels, the phone's app calls and PlayerPrefs. Every level is
// in the build; the host builds the objects of the level that is loaded.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		// What Quit and OpenURL asked of the phone, for the host to read.
		public static bool HasQuit;
		public static string OpenedURL;

		public static string loadedLevelName { get; private set; }

		/// <summary>
		/// Ends the loaded level, destroying its objects, and makes the named one the loaded level.
		/// </summary>
		public static void LoadLevel (string name)
		{
			foreach (GameObject go in GameObject.scene.ToArray ()) {
				Object.Destroy (go);
			}
			loadedLevelName = name;
		}

		public static AsyncOperation LoadLevelAsync (string levelName)
		{
			LoadLevel (levelName);
			return new AsyncOperation ();
		}

		public static float GetStreamProgressForLevel (string levelName)
		{
			return 1f;
		}

		public static void Quit ()
		{
			HasQuit = true;
		}

		public static void OpenURL (string url)
		{
			OpenedURL = url;
		}
	}

	public class AsyncOperation
	{
		public bool isDone { get { return true; } }
	}

	/// <summary>
	/// Kept in PlayerPrefs.txt in the working folder, so that they last from one run to the next.
	/// </summary>
	public static class PlayerPrefs
	{
		private const string FileName = "PlayerPrefs.txt";
		private static Dictionary<string, object> prefs;

		private static Dictionary<string, object> Prefs {
			get {
				if (prefs == null) {
					prefs = new Dictionary<string, object> ();
					if (File.Exists (FileName)) {
						foreach (string[] line in File.ReadAllLines (FileName).Select (l => l.Split ('\t', 3))) {
							prefs[line[1]] = line[0] == "Int32" ? int.Parse (line[2], CultureInfo.InvariantCulture)
								: line[0] == "Single" ? float.Parse (line[2], CultureInfo.InvariantCulture) : (object)line[2];
						}
					}
				}
				return prefs;
			}
		}

		// A missing key, or one that holds another type, gives the default.
		private static T Get<T> (string key, T defaultValue)
		{
			return Prefs.TryGetValue (key, out object value) && value is T found ? found : defaultValue;
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			return Get (key, defaultValue);
		}

		public static float GetFloat (string key, float defaultValue = 0f)
		{
			return Get (key, defaultValue);
		}

		public static string GetString (string key, string defaultValue = "")
		{
			return Get (key, defaultValue);
		}

		public static void SetInt (string key, int value)
		{
			Prefs[key] = value;
		}

		public static void SetFloat (string key, float value)
		{
			Prefs[key] = value;
		}

		public static void SetString (string key, string value)
		{
			Prefs[key] = value;
		}

		public static void Save ()
		{
			File.WriteAllLines (FileName, Prefs.Select (p => p.Value.GetType ().Name + "\t" + p.Key + "\t" + System.Convert.ToString (p.Value, CultureInfo.InvariantCulture)));
		}

		public static void DeleteAll ()
		{
			prefs = new Dictionary<string, object> ();
		}
	}
}
