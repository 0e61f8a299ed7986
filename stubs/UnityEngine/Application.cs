// Headless stand-in of the game engine: Debug (to the console), Application (data folders in the
// host's folder; OpenURL only logs), PlayerPrefs (a file in the data folder) and Resources (the
// assets that the host registered by name).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Debug
	{
		public static void Log(object message) { Write(LogType.Log, message); }
		/// <summary>
		/// Each overload that takes a context ignores it here, and so do LogWarning and LogError.
		/// In Unity the context object is not logged either; it only picks the object that the
		/// editor highlights for the message.
		/// </summary>
		public static void Log(object message, Object context) { Write(LogType.Log, message); }
		public static void LogWarning(object message) { Write(LogType.Warning, message); }
		public static void LogWarning(object message, Object context) { Write(LogType.Warning, message); }
		public static void LogError(object message) { Write(LogType.Error, message); }
		public static void LogError(object message, Object context) { Write(LogType.Error, message); }
		public static void LogException(Exception exception) { Write(LogType.Exception, exception); }

		static void Write(LogType type, object message)
		{
			string text = message == null ? "Null" : message.ToString();
			string prefix = type == LogType.Log ? "" : type.ToString().ToUpperInvariant() + ": ";
			(type == LogType.Log ? Console.Out : Console.Error).WriteLine(prefix + text);
			Application.Logged(text, message is Exception e ? e.StackTrace : "", type);
		}
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, LinuxEditor }

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;
		internal static void Logged(string text, string stackTrace, LogType type) { logMessageReceived?.Invoke(text, stackTrace, type); }

		public static string persistentDataPath { get { return Host.DataFolder; } }
		public static string temporaryCachePath
		{
			get { string path = Path.Combine(Host.DataFolder, "cache"); Directory.CreateDirectory(path); return path; }
		}
		/// <summary>
		/// Always LinuxPlayer here, whatever the host runs on, unlike Unity, which reports the
		/// platform that the player runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		/// <summary>
		/// A fixed value here, unlike Unity, which returns the application's bundle identifier from
		/// the player settings.
		/// </summary>
		public static string identifier { get { return "game"; } }
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL(" + url + ")"); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static string FilePath { get { return Path.Combine(Host.DataFolder, "PlayerPrefs.txt"); } }

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(FilePath))
					{
						foreach (string line in File.ReadAllLines(FilePath))
						{
							int tab = line.IndexOf('\t');
							if (tab > 0) { values[Uri.UnescapeDataString(line.Substring(0, tab))] = Uri.UnescapeDataString(line.Substring(tab + 1)); }
						}
					}
				}
				return values;
			}
		}

		internal static void Unload() { values = null; }

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { Values.Remove(key); }
		public static void SetString(string key, string value) { Values[key] = value ?? ""; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out string v) ? v : defaultValue; }
		public static void Save()
		{
			if (values == null) { return; }
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in values) { lines.Add(Uri.EscapeDataString(pair.Key) + "\t" + Uri.EscapeDataString(pair.Value)); }
			File.WriteAllLines(FilePath, lines);
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		/// <summary>Not an engine member: the host registers an asset under the path that the game loads.
		/// An asset is outside the scenes, so the game objects that it holds (or the assets in its
		/// arrays hold) are prefabs, never live themselves.</summary>
		public static void Register(string path, Object asset) { assets[path] = asset; MakePrefabs(asset); }

		static void MakePrefabs(object asset)
		{
			if (!(asset is ScriptableObject)) { return; }
			foreach (System.Reflection.FieldInfo field in asset.GetType().GetFields())
			{
				object value = field.GetValue(asset);
				GameObject go = value as GameObject ?? (value as Component)?.gameObject;
				if (go != null && !go.isPrefabAsset && go.transform.parent == null)
				{
					bool wasActive = go.activeInHierarchy;
					go.isPrefabAsset = true;
					go.scene = SceneManagement.SceneManager.dontDestroyScene;
					if (wasActive) { go.HierarchyActivationChanged(false); }
				}
				if (value is ScriptableObject[] array) { foreach (ScriptableObject element in array) { MakePrefabs(element); } }
			}
		}

		public static Object Load(string path) { return assets.TryGetValue(path, out Object asset) ? asset : null; }
		public static T Load<T>(string path) where T : Object { return Load(path) as T; }
		/// <summary>
		/// Does nothing and returns nothing here, unlike Unity, which unloads the assets that
		/// nothing references and returns an AsyncOperation for the work.
		/// </summary>
		public static void UnloadUnusedAssets() { }
	}
}

namespace UnityEngine.Assertions
{
	/// <summary>
	/// Has only a parameterless constructor here, unlike Unity's, which takes a message and a user
	/// message.
	/// </summary>
	public class AssertionException : System.Exception
	{
	}
}
