// Stand-in for the platform's social service (achievements of the device's game center or games
// service). Nothing is reached: unlocks and progress are recorded on this machine only, in the
// file Achievements.txt of the engine's persistentDataPath, and each unlock is logged.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class SocialServices
{
	/// <summary>
	/// An achievement's id on the service.
	/// </summary>
	[Serializable]
	public class ServiceID
	{
		public string id = string.Empty;

		public string GetID()
		{
			return id;
		}
	}

	static string FilePath { get { return Path.Combine(Application.persistentDataPath, "Achievements.txt"); } }

	/// <summary>
	/// The progress in percent that each achievement was last given; 100 is unlocked. Read from
	/// the file of this machine's data folder.
	/// </summary>
	public static Dictionary<string, double> achievements
	{
		get
		{
			var read = new Dictionary<string, double>();
			if (File.Exists(FilePath))
			{
				foreach (string line in File.ReadAllLines(FilePath))
				{
					int tab = line.LastIndexOf('\t');
					read[line.Substring(0, tab)] = double.Parse(line.Substring(tab + 1), CultureInfo.InvariantCulture);
				}
			}
			return read;
		}
	}

	public static void UnlockAchievement(ServiceID id)
	{
		UnlockAchievement(id.GetID(), 100);
	}

	public static void UnlockAchievement(string id, double progress)
	{
		// An unlock stays; a report that changes nothing writes nothing.
		Dictionary<string, double> kept = achievements;
		if (kept.TryGetValue(id, out double previous) && (previous >= 100 || previous == progress))
		{
			return;
		}
		kept[id] = progress;
		if (progress >= 100)
		{
			Debug.Log("Achievement unlocked: " + id);
		}
		List<string> lines = new List<string>();
		foreach (KeyValuePair<string, double> achievement in kept)
		{
			lines.Add(achievement.Key + "\t" + achievement.Value.ToString("R", CultureInfo.InvariantCulture));
		}
		File.WriteAllLines(FilePath, lines);
	}
}
