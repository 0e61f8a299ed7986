// Stand-in for the maker's shared save framework: the streams under a Serializer. A file stream
// keeps a save as a file under persistentDataPath; the PlayerPrefs stream keeps its values in the
// engine's PlayerPrefs (the device save); the dummy stream keeps them in memory only.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;

namespace Game
{
	public abstract class SerializationStream
	{
		public abstract bool TryRead(string key, out string value);
		public abstract void Write(string key, string value);
		public abstract void Remove(string key);
		public abstract void RemoveWithPrefix(string prefix);
		public abstract void Flush();
	}

	/// <summary>Values in memory, kept in a dictionary.</summary>
	public class DummySerializationStream : SerializationStream
	{
		protected readonly SortedDictionary<string, string> values = new SortedDictionary<string, string>();

		public static Serializer CreateSerializerWithDummyStream() { return new Serializer(new DummySerializationStream(), "dummy"); }

		public override bool TryRead(string key, out string value) { return values.TryGetValue(key, out value); }
		public override void Write(string key, string value) { values[key] = value; }
		public override void Remove(string key) { values.Remove(key); }
		public override void RemoveWithPrefix(string prefix)
		{
			foreach (string key in new List<string>(values.Keys))
			{
				if (key == prefix || key.StartsWith(prefix + "_")) { values.Remove(key); }
			}
		}
		public override void Flush() { }
	}

	/// <summary>A save file under persistentDataPath, read when the stream is made and written on Flush.</summary>
	public class FileSerializationStream : DummySerializationStream
	{
		readonly string path;
		internal bool closed;

		public FileSerializationStream(string fileName)
		{
			path = Path.Combine(Application.persistentDataPath, fileName);
			if (File.Exists(path))
			{
				foreach (KeyValuePair<string, string> pair in JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)))
				{
					values[pair.Key] = pair.Value;
				}
			}
		}

		public override void Flush()
		{
			if (closed) { return; }
			File.WriteAllText(path, JsonSerializer.Serialize(values, new JsonSerializerOptions { WriteIndented = true }));
		}
	}

	/// <summary>Values in the engine's PlayerPrefs, whose key list it keeps under one key of its own.</summary>
	public class PlayerPrefsSerializationStream : SerializationStream
	{
		const string keyListKey = "PlayerPrefsSerializationStream.keys";

		HashSet<string> Keys()
		{
			string list = PlayerPrefs.GetString(keyListKey, "");
			return new HashSet<string>(list.Length == 0 ? new string[0] : list.Split('\n'));
		}
		void StoreKeys(HashSet<string> keys) { PlayerPrefs.SetString(keyListKey, string.Join("\n", keys)); }

		public override bool TryRead(string key, out string value)
		{
			value = PlayerPrefs.GetString(key, null);
			return PlayerPrefs.HasKey(key);
		}
		public override void Write(string key, string value)
		{
			PlayerPrefs.SetString(key, value);
			HashSet<string> keys = Keys();
			if (keys.Add(key)) { StoreKeys(keys); }
		}
		public override void Remove(string key)
		{
			PlayerPrefs.DeleteKey(key);
			HashSet<string> keys = Keys();
			if (keys.Remove(key)) { StoreKeys(keys); }
		}
		public override void RemoveWithPrefix(string prefix)
		{
			HashSet<string> keys = Keys();
			foreach (string key in new List<string>(keys))
			{
				if (key == prefix || key.StartsWith(prefix + "_")) { PlayerPrefs.DeleteKey(key); keys.Remove(key); }
			}
			PlayerPrefs.DeleteKey(prefix);
			StoreKeys(keys);
		}
		public override void Flush() { PlayerPrefs.Save(); }
	}
}
