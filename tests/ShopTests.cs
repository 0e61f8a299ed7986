/*
 * Drives the shop and the small popups by pressing buttons through Program.Press. This file's
 * Press runs 0.2 s of frames after each press, so popups and their scenes are loaded and shown
 * before the asserts. Several tests quit and call StartAgain to check what persists: app rating
 * and the chosen language. Offer popups show one offer at a time and call their onBuy and onClose
 * callbacks. Animation events are sent by the test where a popup waits for its hide animation.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The shop and the small popups as the battle's buttons and the popups' own openers reach them;
	/// the store sells nothing, so every purchase through it fails.
	/// </summary>
	public class ShopTests : EngineTest
	{
		const float frame = 1f / 30f;

		static void Press(string target, string method)
		{
			Program.Press(target, method, null);
			// 0.2 s at a thirtieth of a second per frame is six frames.
			Host.Run(0.2f, frame);
		}

		[Fact]
		public void TheBombButtonWithoutBombsOpensTheShopWhereAGoldPurchaseFails()
		{
			SaveData data = StartBattle();
			Assert.Equal(0, data.funds.bombs.Get());
			Assert.Null(Object.FindObjectOfType<ShopPopup>());

			// With zero bombs, the bomb button opens the shop scrolled to its bombs section.
			Press("BombButton", "OnButtonPressed");
			ShopPopup shop = Object.FindObjectOfType<ShopPopup>();
			Assert.NotNull(shop);
			Assert.Equal("bombs", shop.scrollTarget);

			// This stays null until the purchase event fires. Assert.False fails on null, so the
			// assert also proves the event was raised.
			bool? success = null;
			System.Action<GoldShopUICell.PurchaseEventArgs> onPurchase = args => success = args.success;
			GoldShopUICell.onPurchase += onPurchase;
			Press("GoldShopUICell", "OnPurchaseButtonPressed");
			// Unsubscribed at once, so later tests do not write to this local.
			GoldShopUICell.onPurchase -= onPurchase;
			Assert.False(success);
			Assert.Equal(0, data.funds.gold.Get());
		}

		[Fact]
		public void OfTwoClosingPopupsTheOneThatAnAnimationEventNamesCloses()
		{
			StartBattle();
			Press("ShopButton", "OnShopButtonPressed");
			// The yellow mite cell opens the time warp popup above the shop. Both are then asked
			// to close, and both wait for their hide animation.
			Press("YellowMiteShopUICell", "OnPurchaseButtonPressed");
			Press("YellowMiteTimeWarpPopup", "OnCloseButtonPressed");
			Press("ShopPopup", "OnCloseButtonPressed");

			// The event goes only to the time warp popup's object, so the shop stays open.
			Host.SendAnimationEvent(Object.FindObjectOfType<YellowMiteTimeWarpPopup>().gameObject, "OnAnimHideFinished", null);
			Host.Run(0.2f, frame);
			Assert.False(PopupBase.IsVisible<YellowMiteTimeWarpPopup>());
			Assert.True(PopupBase.IsVisible<ShopPopup>());
		}

		[Fact]
		public void TheSocialButtonOpensTheFriendsListAskingToSignIn()
		{
			StartBattle();
			Press("SocialServiceButton", "OnSocialServiceButtonPressed");

			LeaderboardFriendsList list = Object.FindObjectOfType<LeaderboardFriendsList>();
			Assert.True(PopupBase.IsVisible<SocialServicePopup>());
			Assert.True(list.socialLoginRoot.activeSelf);
		}

		[Fact]
		public void ATapSkillUpgradeThatGainsASkillShowsTheMultiplierBanner()
		{
			SaveData data = StartBattle();
			// A billion coins, so every upgrade in the loop can be paid for.
			data.funds.coins.Add(1e9);
			int skillLevel = data.attacks.tapSkill.SkillLevel;
			// Upgrades until the skill level changes, trying at most 100 times.
			for (int i = 0; i < 100 && data.attacks.tapSkill.SkillLevel == skillLevel; i++) { data.attacks.tapSkill.Upgrade(); }
			// No banner exists before frames run; the 0.2 s run below shows it.
			Assert.Null(Object.FindObjectOfType<MultiplierBanner>());

			Host.Run(0.2f, frame);
			Assert.NotNull(Object.FindObjectOfType<MultiplierBanner>());
		}

		[Fact]
		public void AnOfferPopupShowsOneOfferAtATimeAndClosesOnBuyOrClose()
		{
			StartGame();
			int bought = 0, closed = 0;
			Assert.True(PurchasePopupUICanvas.Spawn(new PurchasePopupUICanvas.Offer { text = "offer", buyPrice = 5, onBuy = () => bought++, onClose = () => closed++ }));
			// A second offer is refused while one is already shown.
			Assert.False(PurchasePopupUICanvas.Spawn(new PurchasePopupUICanvas.Offer()));
			PurchasePopupUICanvas popup = Object.FindObjectOfType<PurchasePopupUICanvas>();
			Assert.Equal("5", popup.buyPriceText.text);

			// Buy calls both onBuy and onClose, then removes the popup.
			Press("PurchasePopupUICanvas", "Buy");
			Assert.Equal(1, bought);
			Assert.Equal(1, closed);
			Assert.Null(Object.FindObjectOfType<PurchasePopupUICanvas>());

			Assert.True(ResourceOfferPopupUICanvas.Spawn(new ResourceOfferPopupUICanvas.Offer { offeredItemCount = 3, onBuy = () => bought++, onClose = () => closed++ }));
			Assert.False(ResourceOfferPopupUICanvas.Spawn(new ResourceOfferPopupUICanvas.Offer()));
			// Closing calls only onClose.
			Press("ResourceOfferPopupUICanvas", "ClosePopup");
			Assert.Equal(1, bought);
			Assert.Equal(2, closed);
			// Once the popup is closed, a new offer is accepted again.
			Assert.True(ResourceOfferPopupUICanvas.Spawn(new ResourceOfferPopupUICanvas.Offer()));
		}

		[Fact]
		public void TheAppRaterIsShownUntilTheAppIsRatedAndNotOnTheNextStart()
		{
			SaveData data = StartGame();
			AppRaterPopup.TrySpawn();
			Host.Run(0.2f, frame);
			Press("AppRaterPopup", "OnMaybeLaterButtonPressed");
			Assert.False(PopupBase.IsVisible<AppRaterPopup>());

			AppRaterPopup.TrySpawn();
			Host.Run(0.2f, frame);
			Press("AppRaterPopup", "OnRateNowButtonPressed");
			// Both showings are counted, the one dismissed with maybe later and the one rated.
			Assert.Equal(2, data.counters.Get(CounterType.AppRatePopupShown));
			Host.Quit();

			data = StartAgain();
			Assert.Equal(1, data.counters.Get(CounterType.AppRated));
			bool? done = null;
			AppRaterPopup.TrySpawn(new PopupBase.Content { onDone = success => done = success });
			Host.Run(0.2f, frame);
			// Once the app is rated, TrySpawn reports false through onDone and creates no popup.
			Assert.False(done);
			Assert.Null(Object.FindObjectOfType<AppRaterPopup>());
		}

		[Fact]
		public void AChosenLanguageMovesTheCheckMarkAndIsKeptOnTheNextStart()
		{
			StartGame();
			LanguagesPopup.Spawn();
			Host.Run(0.2f, frame);
			LanguageButton[] buttons = Object.FindObjectsOfType<LanguageButton>();
			Assert.Equal(4, buttons.Length);

			// The test reads #1 and #3 as the buttons at indexes 0 and 2 of the found array.
			Press("LanguageButton#1", "OnLanguageButtonPressed");
			Assert.True(buttons[0].checkMark.gameObject.activeSelf);
			Press("LanguageButton#3", "OnLanguageButtonPressed");
			Assert.Equal("German", Localization.language);
			// Choosing another language moves the check mark off the first button.
			Assert.False(buttons[0].checkMark.gameObject.activeSelf);
			Assert.True(buttons[2].checkMark.gameObject.activeSelf);
			Host.Quit();

			StartAgain();
			// The choice is stored in PlayerPrefs under Language and read back after the restart.
			Assert.Equal("German", PlayerPrefs.GetString("Language"));
		}

		[Fact]
		public void TheRuneBoostPopupLoadsItsSceneAndShows()
		{
			StartGame();
			RuneBoostPopup.Spawn(new RuneBoostPopup.Content());
			Host.Run(0.2f, frame);

			RuneBoostPopup popup = Object.FindObjectOfType<RuneBoostPopup>();
			// The popup's animator is set to visible once its scene has loaded and it is shown.
			Assert.True(popup.popupAnimator.GetBool("IsVisible"));
			Assert.Equal("Rune boost", popup.headerText.text);
		}
	}
}
