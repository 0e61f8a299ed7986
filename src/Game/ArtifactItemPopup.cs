using System;

namespace Game
{
	/// <summary>
	/// One relic: its upgrade button upgrades it, its sell button sells it. onPopupOpened tells when it shows.
	/// </summary>
	public class ArtifactItemPopup : PopupBase
	{
		private static readonly string POPUP_SCENE_NAME = "ArtifactItemPopup";

		public static Action onPopupOpened;

		public new class Content : PopupBase.Content
		{
			public ArtifactItem artifactItem;
		}

		ArtifactItem artifactItem;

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
			Content content = contentToSpawn as Content;
			artifactItem = content != null ? content.artifactItem : null;
		}

		protected override void OnShowPopup()
		{
			if (onPopupOpened != null)
			{
				onPopupOpened();
			}
		}

		public void OnUpgradeButtonPressed()
		{
			if (artifactItem != null)
			{
				bool isUpgraded = LocalPlayer.data.artifacts.Upgrade(artifactItem);
				UnityEngine.Debug.Log("Relic " + artifactItem.id + (isUpgraded ? ": level " + artifactItem.UpgradeLevel : ": upgrade for " + artifactItem.GetUpgradePrice() + " crystals refused"));
			}
		}

		/// <summary>
		/// Sells the relic for the crystals of its upgrades and closes; a relic that cannot be sold
		/// stays.
		/// </summary>
		public void OnSellButtonPressed()
		{
			if (artifactItem != null && LocalPlayer.data.artifacts.Sell(artifactItem))
			{
				Close(true);
			}
		}
	}
}
