// Stand-in for the game's event server, which tells the game which live event runs and when. No
// server is reached: the schedule is read from the file "events.txt" in the data folder
// (persistentDataPath), one event a line: the event type's name, its start and its end in UTC, for
// example "SlugsInSpace 2026-12-14T12:00:00Z 2026-12-14T12:05:00Z". A line that does not read so
// is left out with a warning; with no file, no event is scheduled.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace EventServer
{
	public class ScheduledEvent
	{
		public string eventTypeName;
		public DateTime startTimeUtc;
		public DateTime endTimeUtc;
	}

	public static class EventSchedule
	{
		public static readonly string fileName = "events.txt";

		/// <summary>The events of the schedule file, in its order.</summary>
		public static List<ScheduledEvent> Read()
		{
			List<ScheduledEvent> events = new List<ScheduledEvent>();
			string path = Path.Combine(Application.persistentDataPath, fileName);
			if (!File.Exists(path)) { return events; }
			string[] lines = File.ReadAllLines(path);
			for (int i = 0; i < lines.Length; i++)
			{
				string[] words = lines[i].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0) { continue; }
				const DateTimeStyles utc = DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal;
				if (words.Length == 3
					&& DateTime.TryParse(words[1], CultureInfo.InvariantCulture, utc, out DateTime start)
					&& DateTime.TryParse(words[2], CultureInfo.InvariantCulture, utc, out DateTime end))
				{
					events.Add(new ScheduledEvent { eventTypeName = words[0], startTimeUtc = start, endTimeUtc = end });
				}
				else
				{
					Debug.LogWarning("Event server: line " + (i + 1) + " of " + fileName + " is not 'NAME START END' (UTC); left out: " + lines[i]);
				}
			}
			return events;
		}
	}
}
