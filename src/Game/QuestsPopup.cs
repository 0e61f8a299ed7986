namespace Game
{
	/// <summary>
	/// The list of quests, opened from the quest panel.
	/// </summary>
	public class QuestsPopup : PopupBase
	{
		private static readonly string POPUP_SCENE_NAME = "QuestsPopup";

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
	}
}
