namespace Game
{
	/// <summary>
	/// The social service's popup, opened from the social service button.
	/// </summary>
	public class SocialServicePopup : PopupBase
	{
		private static readonly string POPUP_SCENE_NAME = "SocialServicePopup";

		public static void Spawn(Content content = null)
		{
			Spawn(POPUP_SCENE_NAME, content);
		}

		protected override string GetSceneName()
		{
			return POPUP_SCENE_NAME;
		}

		protected override void InitContent(Content content)
		{
		}
	}
}
