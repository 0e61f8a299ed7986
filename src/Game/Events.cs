using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The live events of the game. Which event runs, and when, comes from the event server's
	/// schedule at the start: the current event is the last one that has started, else the first
	/// to come; it is promoted once it has started.
	/// </summary>
	public class Events
	{
		public static event Action onCurrentEventActiveStatusChanged;

		/// <summary>
		/// Kept on the event map even when its event ends or is replaced.
		/// </summary>
		bool isForcedToEventMap;

		bool wasCurrentEventActive;

		public Event CurrentEvent { get; private set; }

		public Event EventToPromo { get; private set; }

		public Events()
		{
			DateTime now = DateTime.UtcNow;
			foreach (EventServer.ScheduledEvent scheduled in EventServer.EventSchedule.Read())
			{
				Event ev = new Event { eventType = EventSettings.GetTypeByName(scheduled.eventTypeName), startTimeUtc = scheduled.startTimeUtc, endTimeUtc = scheduled.endTimeUtc };
				if (!ev.IsValid())
				{
					Debug.LogWarning("Events: no valid event " + scheduled.eventTypeName + " from " + scheduled.startTimeUtc.ToString("u") + " to " + scheduled.endTimeUtc.ToString("u"));
					continue;
				}
				// One that has started wins over one to come; of two started, the later; of two to come,
				// the sooner.
				bool hasStarted = ev.startTimeUtc <= now;
				if (CurrentEvent == null || (hasStarted != (CurrentEvent.startTimeUtc <= now) ? hasStarted : hasStarted == ev.startTimeUtc > CurrentEvent.startTimeUtc))
				{
					CurrentEvent = ev;
				}
			}
			wasCurrentEventActive = CurrentEvent != null && CurrentEvent.IsActive();
			EventToPromo = CurrentEvent != null && CurrentEvent.startTimeUtc <= now ? CurrentEvent : null;
			Debug.Log(CurrentEvent == null ? "Events: no event" : "Events: " + CurrentEvent.EventTypeName + " from " + CurrentEvent.startTimeUtc.ToString("u")
				+ " to " + CurrentEvent.endTimeUtc.ToString("u") + (wasCurrentEventActive ? ", running" : CurrentEvent.HasEnded() ? ", ended" : ", to come"));
		}

		/// <summary>
		/// Tells when the current event starts or ends.
		/// </summary>
		public void Update()
		{
			bool isActive = CurrentEvent != null && CurrentEvent.IsActive();
			if (isActive != wasCurrentEventActive)
			{
				wasCurrentEventActive = isActive;
				EventToPromo = CurrentEvent;
				Debug.Log("Events: " + CurrentEvent.EventTypeName + (isActive ? " started" : " ended"));
				if (onCurrentEventActiveStatusChanged != null)
				{
					onCurrentEventActiveStatusChanged();
				}
			}
		}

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
		public static readonly string resourceAssetName = "EventSettings";
		public static readonly string mapThemeSceneName = "EventMapTheme";

		public EventType[] eventTypes = new EventType[0];

		/// <summary>
		/// The settings in their plainest form: a type for each event that the event stage sheet
		/// names, with the event map's theme scene, blank buttons and a blank hero menu background.
		/// </summary>
		public static EventSettings Create()
		{
			EventSettings settings = CreateInstance<EventSettings>();
			settings.name = resourceAssetName;
			List<EventType> types = new List<EventType>();
			foreach (Google2u.EventStagesRow row in Google2u.EventStages.Instance.Rows)
			{
				if (types.Exists(t => t.name == row._EventType)) { continue; }
				EventType type = CreateInstance<EventType>();
				type.name = type.localizationId = row._EventType;
				type.MapThemeSceneName = mapThemeSceneName;
				type.mapEventButton = new GameObject(type.name + "MapEventButton").AddComponent<EventButton>();
				type.rideEventButton = new GameObject(type.name + "RideEventButton").AddComponent<EventButton>();
				type.heroMenuBg = new GameObject(type.name + "HeroMenuBg");
				types.Add(type);
			}
			settings.eventTypes = types.ToArray();
			return settings;
		}

		public static EventType GetTypeByName(string name)
		{
			EventSettings settings = Resources.Load<EventSettings>(resourceAssetName);
			return settings != null ? Array.Find(settings.eventTypes, type => type != null && type.name == name) : null;
		}
	}
}
