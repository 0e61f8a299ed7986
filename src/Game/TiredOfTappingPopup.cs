namespace Game
{
	/// <summary>
	/// Shown to a player who has tapped for a long streak: a hint that the heroes fight on their own.
	/// </summary>
	public class TiredOfTappingPopup : PopupBase
	{
		private static readonly string POPUP_SCENE_NAME = "TiredOfTappingPopup";

		public static void Spawn()
		{
			Spawn(POPUP_SCENE_NAME, new Content());
		}

		protected override string GetSceneName()
		{
			return POPUP_SCENE_NAME;
		}

		protected override void InitContent(Content contentToSpawn)
		{
		}
	}
}
