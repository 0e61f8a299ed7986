namespace Game
{
	/// <summary>
	/// The special reward after the first quests: collecting it gives the scene's amount of gems.
	/// </summary>
	public class BeginnerBonusPopup : PopupBase
	{
		private static readonly string POPUP_SCENE_NAME = "BeginnerBonusPopup";

		public double gemAmount;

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

		public override void OnOkButtonPressed()
		{
			LocalPlayer.data.funds.gems.Add(gemAmount, "BeginnerBonus");
			Close(true);
		}
	}
}
