using System;
using Seriously.Framework;

namespace Game
{
	/// <summary>
	/// A player as the social lists show them, with the progress that they compare: this is the
	/// local player, read from the save; a friend is a Friend.
	/// </summary>
	public class Person
	{
		/// <summary>
		/// Fired when a person's profile (name, picture) has changed.
		/// </summary>
		public static Action<Person> onProfileUpdated;

		/// <summary>
		/// The signed-in user; null when the player is not signed in.
		/// </summary>
		public virtual User user { get { return Player.user; } }

		public virtual bool isLocalPlayer { get { return true; } }

		public User GetUser()
		{
			return user;
		}

		/// <summary>
		/// The first word of the user's name: "Anna Berg" gives "Anna". Empty without a user.
		/// </summary>
		public string GetShortName()
		{
			return user != null ? user.name.Split(' ')[0] : string.Empty;
		}

		public virtual int GetMaxStageMainProgress()
		{
			return LocalPlayer.data.modes.main.progress.maxStageNumber;
		}

		public StageDefinition GetMainMaxStageDefinition()
		{
			return new StageDefinition(ProgressionTrack.Main, GetMaxStageMainProgress());
		}

		public virtual bool IsVIP()
		{
			return LocalPlayer.data.subscriptions.IsSubscribedTo(SubscriptionId.VIP);
		}

		/// <summary>
		/// The local player has played the event that the event mode holds.
		/// </summary>
		public virtual bool HasPlayedEvent(string eventName)
		{
			return LocalPlayer.data.modes.eventMode.contextName == eventName;
		}

		/// <summary>
		/// The furthest stage reached in the event; stage 0 when it was not played.
		/// </summary>
		public virtual StageDefinition GetEventMaxStageProgress(string eventName)
		{
			return HasPlayedEvent(eventName) ? LocalPlayer.data.modes.eventMode.eventProgress.MaxStageDefinition : new StageDefinition(ProgressionTrack.Event, 0, eventName);
		}
	}
}
