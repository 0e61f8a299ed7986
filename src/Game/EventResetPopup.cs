using System;

namespace Game
{
	/// <summary>
	/// Asks whether to rewind the event: on OK the event mode's journey starts over.
	/// </summary>
	public class EventResetPopup : PopupBase
	{
		private static readonly string POPUP_SCENE_NAME = "EventResetPopup";

		public static event Action onEventResetStarted;

		public static void Spawn(Content content)
		{
			Spawn(POPUP_SCENE_NAME, content);
		}

		protected override string GetSceneName()
		{
			return POPUP_SCENE_NAME;
		}

		protected override void InitContent(Content contentToSpawn)
		{
		}

		public override void OnOkButtonPressed()
		{
			if (onEventResetStarted != null)
			{
				onEventResetStarted();
			}
			LocalPlayer.data.modes.eventMode.JourneyReset();
			Close(true);
		}
	}
}
