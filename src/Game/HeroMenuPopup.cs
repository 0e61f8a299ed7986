namespace Game
{
	/// <summary>
	/// The hero menu: its pages (relics, heroes, color powers) scroll side by side.
	/// </summary>
	public class HeroMenuPopup : PopupBase
	{
		private static readonly string POPUP_SCENE_NAME = "HeroMenuPopup";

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

		protected override void InitContent(Content contentToSpawn)
		{
		}
	}
}
