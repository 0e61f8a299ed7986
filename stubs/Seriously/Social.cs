// Stand-in for the maker's shared framework: the player's sign-in and social profile, and the
// friends' progress that its server keeps. No service is reached: the friends are read from the file
// "friends.txt" in the data folder (persistentDataPath), one friend a line: the friend's name (one
// word), the furthest stage of the main journey and, for each event that the friend played, the
// event's name and its furthest stage, for example "Anna 60" or "Ben 58 SlugsInSpace 12". With the
// file the player is signed in (as "Player"); without it nobody is signed in and there are no
// friends. A line that does not read so is left out with a warning. No permission is ever granted.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Seriously.Framework
{
	/// <summary>
	/// A signed-in person's profile.
	/// </summary>
	public class User
	{
		public string name = string.Empty;
		public string cryptedSeriouslyId = string.Empty;
		public Texture2D pictureTexture;
	}

	public static class Player
	{
		public static readonly string friendsFileName = "friends.txt";

		static string folder;
		static User signedInUser;
		static readonly List<User> friendUsers = new List<User>();
		// A friend's furthest stage by track: "" for the main journey, else the event's name.
		static readonly Dictionary<User, Dictionary<string, int>> friendStages = new Dictionary<User, Dictionary<string, int>>();

		/// <summary>
		/// The signed-in user; null when nobody is signed in.
		/// </summary>
		public static User user { get { Read(); return signedInUser; } }

		/// <summary>
		/// The signed-in user's friends.
		/// </summary>
		public static List<User> friends { get { Read(); return friendUsers; } }

		/// <summary>
		/// The friend's furthest stage of the main journey, or of the named event; false when the
		/// friend has not played it.
		/// </summary>
		public static bool TryGetFriendStage(User friend, string eventName, out int stageNumber)
		{
			Read();
			stageNumber = 0;
			Dictionary<string, int> stages;
			return friendStages.TryGetValue(friend, out stages) && stages.TryGetValue(eventName ?? string.Empty, out stageNumber);
		}

		public static bool HasPermission(string permission)
		{
			return false;
		}

		/// <summary>
		/// Reads the friends file once for each data folder.
		/// </summary>
		static void Read()
		{
			if (folder == Application.persistentDataPath) { return; }
			folder = Application.persistentDataPath;
			signedInUser = null;
			friendUsers.Clear();
			friendStages.Clear();
			string path = Path.Combine(folder, friendsFileName);
			if (!File.Exists(path)) { return; }
			signedInUser = new User { name = "Player", cryptedSeriouslyId = "Player" };
			string[] lines = File.ReadAllLines(path);
			for (int i = 0; i < lines.Length; i++)
			{
				string[] words = lines[i].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0) { continue; }
				Dictionary<string, int> stages = new Dictionary<string, int>();
				bool reads = words.Length % 2 == 0;
				for (int w = 1; reads && w < words.Length; w += 2)
				{
					int stageNumber;
					reads = int.TryParse(words[w], out stageNumber) && stageNumber > 0;
					stages[w == 1 ? string.Empty : words[w - 1]] = stageNumber;
				}
				if (!reads)
				{
					Debug.LogWarning("Sign-in: line " + (i + 1) + " of " + friendsFileName + " is not 'NAME STAGE [EVENT STAGE]...'; left out: " + lines[i]);
					continue;
				}
				User friend = new User { name = words[0], cryptedSeriouslyId = words[0] };
				friendUsers.Add(friend);
				friendStages.Add(friend, stages);
			}
		}
	}

	public static class AuthService
	{
		/// <summary>
		/// The social services that one can sign in with: none here.
		/// </summary>
		public enum SocialIdentityProvider
		{
		}
	}
}
