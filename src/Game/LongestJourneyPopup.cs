namespace Game
{
	/// <summary>
	/// The reward popup of the longest journey, shown when the player reaches the maximum
	/// progress.
	/// </summary>
	public class LongestJourneyPopup : PopupBase
	{
		private static readonly string POPUP_SCENE_NAME = "LongestJourneyPopup";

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
