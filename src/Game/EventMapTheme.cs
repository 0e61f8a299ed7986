/*
 * Runs the event map screen. Start spawns milestone nodes along the path and positions both
 * local-player avatars. Enabling points the canvases at the main event map's UI camera and follows
 * that map's mode. Every second, only the remaining-time text is refreshed, unless the event's
 * active state has changed, in which case the event name is refreshed as well.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Game {
	public class EventMapTheme : MonoBehaviour {
		public Canvas[] uiCanvases;
		public MapPath mapPath;
		public EventMapPlayerAvatar localPlayerAvatar;
		public EventMapPlayerAvatar localPlayerMaxStageAvatar;
		public DefaultModeContainer[] modeElements;
		public Text eventNameText;
		public Text timeLeftText;

		EventMap mainEventMap;
		float refreshTimer;
		bool lastRefreshActiveState;
		static readonly float refreshInterval = 1f;

		void Start() {
			// Spawn milestones now that the scene has layouted, and thus calculated the path positions
			List<MilestoneDefinition> milestoneStages = Stages.Current.GetMilestoneStages();
			// Here SetProgress only stores the progress, because no nodes exist yet.
			// SpawnMilestoneNodes then hands it to each node it creates.
			mapPath.SetProgress(LocalPlayer.data.modes.progress);
			mapPath.SpawnMilestoneNodes(milestoneStages);

			localPlayerAvatar.SetMapPath(mapPath);
			localPlayerAvatar.SetPerson(LocalPlayer.person);
			localPlayerMaxStageAvatar.SetMapPath(mapPath);
			localPlayerMaxStageAvatar.SetPerson(LocalPlayer.person);
		}

		void OnEnable() {
			mainEventMap = NamedObject.GetNamedComponent<EventMap>("MainEventMap");

			if (mainEventMap != null) {
				foreach (Canvas canvas in uiCanvases) {
					// When the map has a UI camera that differs from the canvas's camera, the
					// canvas's own camera object is deactivated and the map's camera is used
					// instead.
					if (canvas.worldCamera != mainEventMap.uiCamera
						&& mainEventMap.uiCamera != null) {
						canvas.worldCamera.gameObject.SetActiveChecked(false);
						canvas.worldCamera = mainEventMap.uiCamera;
					}
				}

				mainEventMap.onModeRefreshed += RefreshMode;
				// Applied at once, so the elements match the current mode before any refresh is
				// reported.
				RefreshMode(mainEventMap.mode);
			}

			RefreshUI();
			// Restarting the timer after a full refresh puts the next check one interval later.
			refreshTimer = refreshInterval;
		}

		void OnLocalizationLanguageChanged() {
			RefreshUI();
		}

		void OnDisable() {
			if (mainEventMap != null) {
				mainEventMap.onModeRefreshed -= RefreshMode;
			}
		}

		void RefreshUI() {
			Events.Event eventData = LocalPlayer.data.events.CurrentEvent;
			var eventIsActive = eventData.IsActive();
			lastRefreshActiveState = eventIsActive;

			eventNameText.text = eventData.eventType.LocalizedName;

			RefreshTimerTexts();
		}

		private void RefreshTimerTexts() {
			Events.Event eventData = LocalPlayer.data.events.CurrentEvent;
			var eventIsActive = eventData.IsActive();
			timeLeftText.gameObject.SetActiveChecked(eventIsActive);

			if (eventIsActive)
			{
				System.TimeSpan eventDuration = eventData.GetRemainingActiveTime();
				var timerNumbersTxt = StringUtils.FormatTimerTextWithLongUnits(eventDuration, StringUtils.TimePrecision.Seconds, 1, true);
				timeLeftText.text = Localization.Format("ID_TIME_REMAINING", timerNumbersTxt);
			}
		}

		void Update() {
			refreshTimer -= Time.deltaTime;
			if (refreshTimer <= 0) {
				// Adding the interval instead of assigning it keeps the checks on a steady rhythm:
				// a timer at -0.03 gives the next check 0.97 s later.
				refreshTimer += refreshInterval;

				bool eventIsActive = LocalPlayer.data.events.CurrentEvent.IsActive();

				if (lastRefreshActiveState != eventIsActive) {
					// update whole UI
					RefreshUI();
				} else {
					// Update only timer if eventState did not change
					RefreshTimerTexts();
				}
			}
		}

		public void OnRewindButtonPressed() {
			EventResetPopup.Spawn(null);
		}

		public void OnInfoButtonPressed() {
			EventHubPopup.Spawn(new EventHubPopup.Content
			{
				shouldHideStartEventItems = true,	
			});
		}

		void RefreshMode(EventMap.Mode mode) {
			ModeEnabler.RefreshItems(modeElements, mode);
		}
	}
}
