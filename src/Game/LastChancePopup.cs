namespace Game
{
	/// <summary>
	/// Offered when a boss fight runs out of time with the boss nearly beaten: a bomb may still
	/// finish it. onDone gets true when the player chose the bomb.
	/// </summary>
	public class LastChancePopup : PopupBase
	{
		private static readonly string POPUP_SCENE_NAME = "LastChancePopup";

		public new class Content : PopupBase.Content
		{
		}

		public static void Spawn(Content content)
		{
			Spawn(POPUP_SCENE_NAME, content);
		}

		/// <summary>
		/// Only a player with a bomb in the inventory gets the offer.
		/// </summary>
		public static bool IsAllowed()
		{
			return LocalPlayer.data.funds.bombs.Get() > 0;
		}

		protected override string GetSceneName()
		{
			return POPUP_SCENE_NAME;
		}

		protected override void InitContent(PopupBase.Content contentToSpawn)
		{
		}

		public void OnUseBombButtonPressed()
		{
			Close(true);
		}

		public void OnGiveUpButtonPressed()
		{
			Close(false);
		}
	}
}
