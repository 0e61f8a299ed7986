namespace Game
{
	/// <summary>
	/// Shows what a bomb does, before the bombs tutorial hands out bombs.
	/// </summary>
	public class BombsIntroPopup : PopupBase
	{
		private static readonly string POPUP_SCENE_NAME = "BombsIntroPopup";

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
