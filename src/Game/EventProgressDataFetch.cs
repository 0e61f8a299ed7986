using System;
using Seriously.Framework;

namespace Game
{
	/// <summary>
	/// A fetch of the friends' progress in an event: each friend who played it gets the furthest
	/// stage that the framework keeps for it. A fetch ends as soon as it starts.
	/// </summary>
	public class EventProgressDataFetch
	{
		public static Action<EventProgressDataFetch> onFetchEnd;

		public string eventName { get; private set; }

		public EventProgressDataFetch(string eventName)
		{
			this.eventName = eventName;
		}

		public void Start()
		{
			foreach (Friend friend in LocalPlayer.friends.friendsList)
			{
				int stageNumber;
				if (Player.TryGetFriendStage(friend.user, eventName, out stageNumber))
				{
					friend.eventMaxStages[eventName] = stageNumber;
				}
			}
			if (onFetchEnd != null)
			{
				onFetchEnd(this);
			}
		}
	}
}
