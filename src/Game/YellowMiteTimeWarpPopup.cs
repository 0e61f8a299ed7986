namespace Game
{
	/// <summary>
	/// Offers a time warp that is paid for with coins (yellow mites).
	/// </summary>
	public class YellowMiteTimeWarpPopup : PopupBase
	{
		private static readonly string POPUP_SCENE_NAME = "YellowMiteTimeWarpPopup";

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
