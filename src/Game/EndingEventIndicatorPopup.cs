/*
 * Shows a popup while the current event winds down, logs its remaining time when spawned, and
 * closes itself as a success once the event is missing, invalid or over.
 */
namespace Game
{
	/// <summary>
	/// Counts down the last seconds of the current event; closes as a success once the event has
	/// ended.
	/// </summary>
	public class EndingEventIndicatorPopup : PopupBase
	{
		private static readonly string POPUP_SCENE_NAME = "EndingEventIndicatorPopup";

		public new class Content : PopupBase.Content
		{
		}

		public static void Spawn(Content content)
		{
			Spawn(POPUP_SCENE_NAME, content);
		}

		public static bool IsVisible()
		{
			PopupBase instance = GetBaseInstance(POPUP_SCENE_NAME);
			return instance != null && instance.IsShowing();
		}

		protected override string GetSceneName()
		{
			return POPUP_SCENE_NAME;
		}

		protected override void InitContent(PopupBase.Content contentToSpawn)
		{
			Events.Event ev = LocalPlayer.data.events.CurrentEvent;
			// The "0" format rounds to whole seconds, so 42.6 seconds left logs as "43 s left".
			UnityEngine.Debug.Log("Ending event " + ev.EventTypeName + ": " + (ev.HasEnded() ? "ended" : ev.GetRemainingActiveTime().TotalSeconds.ToString("0") + " s left"));
		}

		private void Update()
		{
			Events.Event ev = LocalPlayer.data.events.CurrentEvent;
			// The null test comes first and short-circuits, so IsValid and HasEnded are never
			// called on a missing event.
			if (IsMarkedVisible() && (ev == null || !ev.IsValid() || ev.HasEnded()))
			{
				Close(true);
			}
		}
	}
}
