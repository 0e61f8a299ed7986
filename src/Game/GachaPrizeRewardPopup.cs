using System;

namespace Game
{
	/// <summary>
	/// Shows the prizes of a gacha reward (a map milestone's) and gives them when collected;
	/// onAllPrizesCollected follows once every prize is given.
	/// </summary>
	public class GachaPrizeRewardPopup : PopupBase
	{
		private static readonly string POPUP_SCENE_NAME = "GachaPrizeRewardPopup";

		public new class Content : PopupBase.Content
		{
			public GachaPrize[] gachaPrizes;
			public GachaPrizeVisualizer gachaPrizeVisualizerPrefab;
			public Action onAllPrizesCollected;
		}

		private Content content;

		public static void Spawn(Content content)
		{
			Spawn(POPUP_SCENE_NAME, content);
		}

		protected override string GetSceneName()
		{
			return POPUP_SCENE_NAME;
		}

		protected override void InitContent(PopupBase.Content contentToSpawn)
		{
			content = contentToSpawn as Content;
			if (content != null && content.gachaPrizeVisualizerPrefab != null && content.gachaPrizes != null)
			{
				for (int i = 0; i < content.gachaPrizes.Length; i++)
				{
					GachaPrizeVisualizer visualizer = Instantiate(content.gachaPrizeVisualizerPrefab);
					visualizer.transform.SetParent(transform, false);
				}
			}
		}

		/// <summary>
		/// Gives every prize, saves, reports them collected and closes.
		/// </summary>
		public override void OnOkButtonPressed()
		{
			if (content != null && content.gachaPrizes != null)
			{
				Gachas.GivePrizes(content.gachaPrizes, "GachaPrizeReward", true);
				if (content.onAllPrizesCollected != null)
				{
					content.onAllPrizesCollected();
				}
			}
			Close(true);
		}
	}
}
