using System;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The live events of the game. Which event runs, and when, comes from the game's server; with
	/// no server here no event is scheduled, so there is no current event and none to promote.
	/// </summary>
	public class Events
	{
		public static event Action onCurrentEventActiveStatusChanged;

		/// <summary>
		/// Kept on the event map even when its event ends or is replaced.
		/// </summary>
		bool isForcedToEventMap;

		public Event CurrentEvent { get; private set; }

		public Event EventToPromo { get; private set; }

		public void ForceGoToEventMap()
		{
			isForcedToEventMap = true;
		}

		/// <summary>
		/// One run of an event type between its start and end times (UTC).
		/// </summary>
		public class Event
		{
			public EventType eventType;
			public ArkPower arkPower;
			public DateTime startTimeUtc;
			public DateTime endTimeUtc;

			/// <summary>
			/// Whether the player has started playing this event.
			/// </summary>
			public bool IsStarted { get; set; }

			public string EventTypeName
			{
				get { return eventType != null ? eventType.name : string.Empty; }
			}

			public bool IsValid()
			{
				return eventType != null && startTimeUtc < endTimeUtc;
			}

			public bool IsActive()
			{
				DateTime now = DateTime.UtcNow;
				return IsValid() && startTimeUtc <= now && now < endTimeUtc;
			}

			public bool HasEnded()
			{
				return DateTime.UtcNow >= endTimeUtc;
			}

			public TimeSpan GetRemainingActiveTime()
			{
				return IsActive() ? endTimeUtc - DateTime.UtcNow : TimeSpan.Zero;
			}
		}
	}

	/// <summary>
	/// A kind of live event, with the scenes and prefabs that show it.
	/// </summary>
	public class EventType : ScriptableObject
	{
		public string localizationId;
		public string MapThemeSceneName;
		public EventButton mapEventButton;
		public EventButton rideEventButton;
		public GameObject heroMenuBg;

		public string LocalizedName
		{
			get { return Localization.Get(localizationId); }
		}
	}

	/// <summary>
	/// The event types that the game knows, from the settings asset "EventSettings".
	/// </summary>
	public class EventSettings : ScriptableObject
	{
		public EventType[] eventTypes = new EventType[0];

		public static EventType GetTypeByName(string name)
		{
			EventSettings settings = Resources.Load<EventSettings>("EventSettings");
			return settings != null ? Array.Find(settings.eventTypes, type => type != null && type.name == name) : null;
		}
	}
}
