namespace Game
{
	/// <summary>
	/// Offers a time warp, bought with gems, that pays the coins (yellow mites) of its days.
	/// </summary>
	public class YellowMiteTimeWarpPopup : PopupBase
	{
		private static readonly string POPUP_SCENE_NAME = "YellowMiteTimeWarpPopup";

		public new class Content : PopupBase.Content
		{
			public ShopSettings.YellowMiteOffer offer;
		}

		private ShopSettings.YellowMiteOffer offer;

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
			offer = content != null ? content.offer : null;
		}

		/// <summary>
		/// The purchase button (PurchaseCoinBoostButton): buys the time warp and closes; a refused
		/// purchase leaves the popup open.
		/// </summary>
		public void OnPurchaseButtonPressed()
		{
			if (LocalPlayer.data.journeyBoosts.PurchaseTimeWarp(offer.timeWarpId))
			{
				if (ShopSettings.YellowMiteOffer.onPurchased != null)
				{
					ShopSettings.YellowMiteOffer.onPurchased(offer);
				}
				AnimatedClose(true);
			}
		}
	}
}
