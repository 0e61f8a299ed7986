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
		public static bool isDebugBuild { get { return false; } }
		public static void Log(object message) { Write(LogType.Log, message); }
		public static void Log(object message, Object context) { Write(LogType.Log, message); }
		public static void LogWarning(object message) { Write(LogType.Warning, message); }
		public static void LogWarning(object message, Object context) { Write(LogType.Warning, message); }
		public static void LogError(object message) { Write(LogType.Error, message); }
		public static void LogError(object message, Object context) { Write(LogType.Error, message); }
		public static void LogException(Exception exception) { Write(LogType.Exception, exception); }
		public static void LogException(Exception exception, Object context) { Write(LogType.Exception, exception); }
		public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args)); }
		public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, string.Format(format, args)); }
		public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args)); }
		public static void Assert(bool condition) { if (!condition) { Write(LogType.Assert, "Assertion failed"); } }
		public static void Assert(bool condition, object message) { if (!condition) { Write(LogType.Assert, message); } }
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration = 0f) { }
		public static void Break() { }

		static void Write(LogType type, object message)
		{
			string text = message == null ? "Null" : message.ToString();
			string prefix = type == LogType.Log ? "" : type.ToString().ToUpperInvariant() + ": ";
			(type == LogType.Log ? Console.Out : Console.Error).WriteLine(prefix + text);
			Application.Logged(text, message is Exception e ? e.StackTrace : "", type);
		}
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, LinuxEditor }
	public enum SystemLanguage { English, German, French, Spanish, Italian, Japanese, Korean, Chinese, ChineseSimplified, ChineseTraditional, Portuguese, Russian, Unknown }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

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
		public static string dataPath { get { return Host.DataFolder; } }
		public static string streamingAssetsPath { get { return Path.Combine(Host.DataFolder, "StreamingAssets"); } }
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static bool isEditor { get { return false; } }
		public static bool isMobilePlatform { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static string version { get { return "1.0.0"; } }
		public static string identifier { get { return "game"; } }
		public static string productName { get { return "Game"; } }
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
		public static NetworkReachability internetReachability { get { return NetworkReachability.NotReachable; } }
		public static int targetFrameRate { get; set; } = 30;
		public static bool runInBackground { get; set; }
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL(" + url + ")"); }
		public static void Quit() { Host.Quit(); }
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
		public static void DeleteAll() { Values.Clear(); }
		public static void SetString(string key, string value) { Values[key] = value ?? ""; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out string v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			return Values.TryGetValue(key, out string v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : defaultValue;
		}
		public static void SetFloat(string key, float value) { Values[key] = value.ToString("R", CultureInfo.InvariantCulture); }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue)
		{
			return Values.TryGetValue(key, out string v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : defaultValue;
		}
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
		public static Object Load(string path, Type type) { Object asset = Load(path); return asset != null && type.IsInstanceOfType(asset) ? asset : null; }
		public static void UnloadUnusedAssets() { }
	}
}

namespace UnityEngine.Assertions
{
	public class AssertionException : System.Exception
	{
		public AssertionException(string message, string userMessage) : base(userMessage == null ? message : message + "\n" + userMessage) { }
	}

	public static class Assert
	{
		public static void IsTrue(bool condition, string message = null) { if (!condition) { Fail("Value was False", message); } }
		public static void IsFalse(bool condition, string message = null) { if (condition) { Fail("Value was True", message); } }
		public static void IsNull(object value, string message = null) { if (!(value == null || (value is Object o && o == null))) { Fail("Value was not Null", message); } }
		public static void IsNotNull(object value, string message = null) { if (value == null || (value is Object o && o == null)) { Fail("Value was Null", message); } }
		public static void AreEqual<T>(T expected, T actual, string message = null)
		{
			if (!System.Collections.Generic.EqualityComparer<T>.Default.Equals(expected, actual)) { Fail("Values are not equal. Expected: " + expected + " == " + actual, message); }
		}
		public static void AreNotEqual<T>(T expected, T actual, string message = null)
		{
			if (System.Collections.Generic.EqualityComparer<T>.Default.Equals(expected, actual)) { Fail("Values are equal. Expected: " + expected + " != " + actual, message); }
		}
		static void Fail(string message, string userMessage)
		{
			Debug.LogError("Assertion failed. " + message);
			throw new AssertionException(message, userMessage);
		}
	}
}
