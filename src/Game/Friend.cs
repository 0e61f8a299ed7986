using System.Collections.Generic;
using Seriously.Framework;

namespace Game
{
	/// <summary>
	/// A friend of the signed-in player, with the progress that the last fetch of the friends'
	/// progress gave (none before it).
	/// </summary>
	public class Friend : Person
	{
		readonly User friendUser;

		public int maxStageMainProgress;
		public bool isVIP;
		/// <summary>
		/// The furthest stage of each event that the friend played, by event name.
		/// </summary>
		public readonly Dictionary<string, int> eventMaxStages = new Dictionary<string, int>();

		public Friend(User user)
		{
			this.friendUser = user;
		}

		public override User user { get { return friendUser; } }

		public override bool isLocalPlayer { get { return false; } }

		public string cryptedSeriouslyId { get { return friendUser.cryptedSeriouslyId; } }

		public override int GetMaxStageMainProgress()
		{
			return maxStageMainProgress;
		}

		public override bool IsVIP()
		{
			return isVIP;
		}

		public override bool HasPlayedEvent(string eventName)
		{
			return eventMaxStages.ContainsKey(eventName);
		}

		public override StageDefinition GetEventMaxStageProgress(string eventName)
		{
			int stageNumber;
			eventMaxStages.TryGetValue(eventName, out stageNumber);
			return new StageDefinition(ProgressionTrack.Event, stageNumber, eventName);
		}
	}
}
