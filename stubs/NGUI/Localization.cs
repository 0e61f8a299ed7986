// Stand-in for the UI plug-in's Localization: keys looked up in the table of the current language.
// The table is read from the text asset "Localization" (lines "KEY,Language1,Language2,...", the
// first line naming the languages) that the host registers through Resources.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Localization
{
	static Dictionary<string, string[]> table;
	static string[] languages = new string[0];
	static string currentLanguage;

	static Dictionary<string, string[]> Table
	{
		get
		{
			if (table == null) { Load(); }
			return table;
		}
	}

	static void Load()
	{
		table = new Dictionary<string, string[]>();
		TextAsset asset = Resources.Load<TextAsset>("Localization");
		if (asset == null) { return; }
		string[] lines = asset.text.Replace("\r", "").Split('\n');
		languages = lines[0].Split(',');
		for (int i = 1; i < lines.Length; i++)
		{
			string[] cells = lines[i].Split(',');
			if (cells[0].Length > 0) { table[cells[0]] = cells; }
		}
	}

	public static string[] knownLanguages { get { _ = Table; return languages.Length > 1 ? languages[1..] : new string[0]; } }

	public static string language
	{
		get
		{
			if (currentLanguage == null) { currentLanguage = PlayerPrefs.GetString("Language", knownLanguages.Length > 0 ? knownLanguages[0] : "English"); }
			return currentLanguage;
		}
		set
		{
			currentLanguage = value;
			PlayerPrefs.SetString("Language", value);
		}
	}

	public static bool Exists(string key) { return key != null && Table.ContainsKey(key); }

	public static string Get(string key)
	{
		if (key == null || !Table.TryGetValue(key, out string[] cells)) { return key; }
		int column = Array.IndexOf(languages, language);
		return column > 0 && column < cells.Length && cells[column].Length > 0 ? cells[column].Replace("\\n", "\n") : (cells.Length > 1 ? cells[1] : key);
	}

	public static string Get(string key, params object[] parameters) { return Format(key, parameters); }
	public static string Format(string key, params object[] parameters) { return string.Format(Get(key), parameters); }
}
