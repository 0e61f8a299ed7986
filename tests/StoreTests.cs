using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The store sells nothing here and the social networks are not available: a purchase and a
	/// share both end as failed and change nothing.
	/// </summary>
	public class StoreTests : EngineTest
	{
		[Fact]
		public void AGoldOfferIsNotPaidAndGivesNoGold()
		{
			SaveData data = StartGame();
			double gold = data.funds.gold.Get();
			GoldShopUICell cell = new GameObject("GoldShopUICell").AddComponent<GoldShopUICell>();
			cell.amountText = cell.gameObject.AddComponent<Text>();
			cell.SetContent(new ShopSettings.CurrencyOffer { iapId = "gold_pack", amount = 100 }, "Test");
			bool? success = null;
			System.Action<GoldShopUICell.PurchaseEventArgs> onPurchase = args => success = args.success;
			GoldShopUICell.onPurchase += onPurchase;

			cell.OnPurchaseButtonPressed();
			GoldShopUICell.onPurchase -= onPurchase;

			Assert.False(success);
			Assert.Equal(gold, data.funds.gold.Get());
		}

		[Fact]
		public void ATwitterShareFailsAndUnblocksTheUI()
		{
			SocialShareData.SocialShareProperties share = new SocialShareData.SocialShareProperties { twitterMessage = new SocialShareData.Message { locId = "ID_SHARE" } };
			bool? success = null;

			SocialSharing.ShareOnTwitter(new SocialSharing.Message(share, null), result => success = result);

			Assert.False(success);
			Assert.False(UIBlocker.IsBlockingUI());
		}
	}
}
