using System;
using System.Collections.Generic;
using Seriously.Framework;

namespace Game
{
	/// <summary>
	/// The signed-in player's friends and the fetches of their progress and scores.
	/// </summary>
	public class PlayerFriendsList
	{
		public static Action onGotFriendProfiles;
		public static Action onFetchFriendProgressStarted;
		public static Action onFetchFriendProgressDone;

		public List<Friend> friendsList = new List<Friend>();

		readonly Dictionary<MapLocationId, MapLocationScoreFetch> mapLocationScoreFetches = new Dictionary<MapLocationId, MapLocationScoreFetch>();
		bool hasFriendProfiles;

		public bool HasFriends
		{
			get { return friendsList.Count > 0; }
		}

		public bool isFetchingFriendProgress { get; private set; }

		/// <summary>
		/// Takes the signed-in user's friends from the framework (a friend already listed keeps its
		/// progress), then fetches their progress. Once done, only forceUpdate takes them again.
		/// </summary>
		public void GetUpdatedFriendProfileList(bool forceUpdate)
		{
			if (hasFriendProfiles && !forceUpdate)
			{
				return;
			}
			hasFriendProfiles = true;
			List<Friend> updated = new List<Friend>();
			foreach (User user in Player.friends)
			{
				updated.Add(friendsList.Find(friend => friend.user == user) ?? new Friend(user));
			}
			friendsList = updated;
			if (onGotFriendProfiles != null)
			{
				onGotFriendProfiles();
			}
			FetchFriendProgress();
		}

		/// <summary>
		/// Gives each friend the furthest main stage that the framework keeps for it; the fetch
		/// ends as soon as it starts.
		/// </summary>
		void FetchFriendProgress()
		{
			isFetchingFriendProgress = true;
			if (onFetchFriendProgressStarted != null)
			{
				onFetchFriendProgressStarted();
			}
			foreach (Friend friend in friendsList)
			{
				Player.TryGetFriendStage(friend.user, null, out friend.maxStageMainProgress);
			}
			UnityEngine.Debug.Log("Friends: " + friendsList.Count + " " + string.Join(", ", friendsList.ConvertAll(friend => friend.user.name + " at stage " + friend.maxStageMainProgress)));
			isFetchingFriendProgress = false;
			if (onFetchFriendProgressDone != null)
			{
				onFetchFriendProgressDone();
			}
		}

		/// <summary>
		/// The location's last fetch, or null if it has not been fetched.
		/// </summary>
		public MapLocationScoreFetch GetMapLocationScoreFetch(MapLocationId mapLocationId)
		{
			MapLocationScoreFetch fetch;
			mapLocationScoreFetches.TryGetValue(mapLocationId, out fetch);
			return fetch;
		}

		/// <summary>
		/// Fetches the friends' scores in the location, once; later calls keep the first fetch.
		/// </summary>
		public void FetchFriendMapLocationScores(MapLocationId mapLocationId)
		{
			if (!mapLocationScoreFetches.ContainsKey(mapLocationId))
			{
				MapLocationScoreFetch fetch = new MapLocationScoreFetch(mapLocationId);
				mapLocationScoreFetches.Add(mapLocationId, fetch);
				fetch.Start();
			}
		}

		public void FetchFriendEventProgress(string eventName)
		{
			new EventProgressDataFetch(eventName).Start();
		}

		/// <summary>
		/// Null when no listed friend has the id.
		/// </summary>
		public Friend GetFriendByCryptedSeriouslyId(string cryptedSeriouslyId)
		{
			return friendsList.Find(friend => friend.cryptedSeriouslyId == cryptedSeriouslyId);
		}
	}
}
