/*
 * These tests drive the battle scene's hero menu through the running engine host. Each test builds
 * a save with StartAtStage or StartWithARelicSlot, calls handlers on named scene objects through
 * Program.Press, and advances simulated time with Host.Run in 30 fps steps. It then checks the
 * save data and the components found in the scene. Several tests call StartAgain to confirm that a
 * purchase or an upgrade was written out and is there after the restart.
 */
using UnityEngine;
using UnityEngine.UI.Extensions;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The hero menu as the battle's button opens it, the relics bought with the crystals of a world
	/// reset, the color powers and the stats, played with the presses of the scenes' buttons.
	/// </summary>
	public class HeroMenuTests : EngineTest
	{
		/// <summary>
		/// The fixed step for every Host.Run and Host.Frame in these tests, one thirtieth of a
		/// second.
		/// </summary>
		const float frame = 1f / 30f;

		/// <summary>A start whose journey is at the given stage, past the first run's intro.</summary>
		static SaveData StartAtStage(int stageNumber)
		{
			SaveData data = StartGame();
			// This is set before the battle scene loads, so the scene starts past the first run's
			// intro.
			data.tutorials.SetShown(TutorialId.Intro);
			// Advances one stage at a time until the target is reached; a save already at or past
			// the target is left as it is.
			while (data.progress.stageNumber < stageNumber)
			{
				data.progress.AdvanceStage();
			}
			// The scene loads after the stage is set, and two seconds of frames let it finish
			// before the caller presses anything.
			SceneDirector.Instance().LoadBattleScene();
			Host.Run(2f, frame);
			return data;
		}

		/// <summary>A start at stage 81 with 100 crystals, 10 of which buy the first relic slot.</summary>
		static SaveData StartWithARelicSlot()
		{
			SaveData data = StartAtStage(81);
			data.funds.Add(new Funds.Price(CurrencyType.Crystal, 100));
			// Asserting the result makes a test fail here at setup if the slot cannot be bought,
			// instead of failing later on.
			Assert.True(data.artifacts.PurchaseSlot());
			return data;
		}

		/// <summary>
		/// Passes no argument, then runs one second so that animations, popups and scene changes
		/// started by the press finish before the caller asserts.
		/// </summary>
		static void Press(string target, string method)
		{
			Program.Press(target, method, null);
			Host.Run(1f, frame);
		}

		/// <summary>
		/// Returns an active object of type T in the loaded scenes, or null if there is none; tests
		/// use it for objects the scene is expected to hold once.
		/// </summary>
		static T Find<T>() where T : Object
		{
			return Object.FindObjectOfType<T>();
		}

		[Fact]
		public void TheHeroButtonOpensTheMenuWhoseColorPowersCanBeBought()
		{
			SaveData data = StartAtStage(1);
			Press("FiendsButton", "OnFiendsButtonPressed");

			Assert.True(HeroMenuPopup.IsVisible());
			Assert.NotNull(NamedObject.GetNamedComponent<HorizontalScrollSnap>("HeroMenuScrollArea"));
			Assert.NotNull(NamedObject.GetNamedComponent<HeroMenuPageArtifactsMain>("HeroMenuPageArtifacts"));
			// When the menu opens it shows the green tab, so the power cell on screen belongs to
			// green.
			Assert.Equal(PowerColor.Green, Find<ArkPowerUICell>().powerColor);

			// The tab's color is passed as a string argument, so this uses Program.Press directly
			// and then runs time on its own.
			Program.Press("ArkPowersPanel", "ChooseColorTab", "Purple");
			Host.Run(1f, frame);
			Assert.Equal(PowerColor.Purple, Find<ArkPowerUICell>().powerColor);
			Press("ArkPowerUICell", "OnBuyButtonPressed");
			Assert.Equal(1, data.arkPowers.GetPowerForColor(PowerColor.Purple).Level);
			// StartAgain reloads the saved data, so a level of 1 here shows that the buy was
			// written out.
			Assert.Equal(1, StartAgain().arkPowers.GetPowerForColor(PowerColor.Purple).Level);
		}

		[Fact]
		public void TheOwnedPurplePowersUpgradeIsRefusedForTooFewCoinsThenRaisesItsLevelAndItsFireballs()
		{
			SaveData data = StartAtStage(1);
			Press("FiendsButton", "OnFiendsButtonPressed");
			Program.Press("ArkPowersPanel", "ChooseColorTab", "Purple");
			Press("ArkPowerUICell", "OnBuyButtonPressed");
			ArkPower purple = data.arkPowers.GetPowerForColor(PowerColor.Purple);
			// Once the power is owned, the cell's upgrade button is active.
			Assert.True(Find<ArkPowerUICell>().upgradeButton.gameObject.activeSelf);
			Assert.Equal(6, purple.GetAdditiveEffect());

			// One coin short of the upgrade cost: the press must leave the level at 1.
			data.funds.coins.Add(purple.GetUpgradeCost() - 1);
			Press("ArkPowerUICell", "OnUpgradeButtonPressed");
			Assert.Equal(1, purple.Level);
			// With one more coin the balance equals the cost exactly, so the upgrade uses it all
			// and coins end at 0.
			data.funds.coins.Add(1);
			Press("ArkPowerUICell", "OnUpgradeButtonPressed");
			Assert.Equal(2, purple.Level);
			Assert.Equal(0, data.funds.coins.Get());
			Assert.Equal(7, purple.GetAdditiveEffect());
		}

		[Fact]
		public void AnEquippedRelicRaisesItsParameterInTheStatsAndTheTapsItsUpgradeMoreAndItsSaleTakesItAway()
		{
			SaveData data = StartWithARelicSlot();
			ArtifactItem relic = data.artifacts.GetArtifactById(ArtifactId.SlugHammer);
			double tapDamage = data.attacks.GetFullTapDamage();
			Press("FiendsButton", "OnFiendsButtonPressed");
			// Expands the stats panel, reads the AllDamage cell's text, then presses expand again,
			// so each call leaves the panel as it found it.
			System.Func<string> allDamageShown = () =>
			{
				Press("ArtifactStatsPanel", "OnExpandButtonClicked");
				string shown = System.Array.Find(Object.FindObjectsOfType<StatsAttributeCell>(), c => c.effectedParameter == EffectedParameter.AllDamage).powerText.text;
				Press("ArtifactStatsPanel", "OnExpandButtonClicked");
				return shown;
			};
			Assert.Equal("x1", allDamageShown());

			// Equipping goes through the data API, not the UI; the stats panel must show the
			// change the next time it is expanded.
			Assert.True(data.artifacts.Equip(relic));
			Assert.Equal("x1.1", allDamageShown());
			// Compared to 3 decimal places because the damage is a double product.
			Assert.Equal(tapDamage * 1.1, data.attacks.GetFullTapDamage(), 3);
			Assert.True(data.artifacts.Upgrade(relic));
			Assert.Equal("x1.2", allDamageShown());
			// Selling removes the bonus completely: the text goes back to x1 and tap damage goes
			// back to the base read before equipping.
			Assert.True(data.artifacts.Sell(relic));
			Assert.Equal("x1", allDamageShown());
			Assert.Equal(tapDamage, data.attacks.GetFullTapDamage(), 3);
		}

		[Fact]
		public void AWorldResetOnTheMapPaysCrystalsPastThePortalStageAndItsTutorialLeadsToARelic()
		{
			// At stage 79 the first reset press below changes nothing: the stage stays at 79.
			SaveData data = StartAtStage(79);
			SceneDirector.Instance().LoadMapSceneWithCloudTransition();
			Host.Run(3f, frame);
			Press("MapScene", "OnResetButtonPressed");
			// The host sends the midpoint animation event by hand; at stage 85 this is the point
			// where the stage goes back to 1.
			Host.SendAnimationEvent("AnimResetMidpoint", null);
			Assert.Equal(79, data.progress.stageNumber);

			while (data.progress.stageNumber < 85)
			{
				data.progress.AdvanceStage();
			}
			Press("MapScene", "OnResetButtonPressed");
			Host.SendAnimationEvent("AnimResetMidpoint", null);
			Assert.Equal(1, data.progress.stageNumber);
			// The reset sends the current stage back to 1 but keeps the furthest stage reached.
			Assert.Equal(85, data.progress.maxStageNumber);
			// 90 crystals at the portal's stage, and more for each stage past it.
			Assert.Equal(210, data.funds.resetCurrency.Get());
			Assert.Equal(1, data.counters.Get(CounterType.Resets));
			Assert.Equal(1, data.portal.GetResetCount());
			// Before the portal's stage, a boss adds no crystals to the next reset.
			Assert.Equal(0, Balancing.Current.CalculateCrystalIncreaseForStage(data, data.progress.stageNumber));

			// Finishing the reset animation and running three seconds brings up the first-reset
			// tutorial that the following presses go through.
			Host.SendAnimationEvent("AnimResetFinished", null);
			Host.Run(3f, frame);
			FirstWorldResetTutorial tutorial = Find<FirstWorldResetTutorial>();
			Assert.True(tutorial.isRunning);
			Press("FiendsButton", "OnFiendsButtonPressed");
			Press("HeroMenuPageArtifactsMain", "OnSlotPurchaseButtonPressed");
			Press("NoEmptyArtifactSlotsPopup", "Buy");
			Assert.Equal(1, data.artifacts.SlotCount);
			// The slot took 10 of the 210 crystals.
			Assert.Equal(200, data.funds.resetCurrency.Get());

			// Equip mode is entered, and then the first equippable relic's OnPressed is called
			// directly; the relic is at level 1 afterwards.
			Press("HeroMenuPageArtifactEquipCell", "OnEquipButtonPressed");
			ArtifactItem relic = Find<HeroMenuPageArtifactsMain>().FirstEquippableArtifact.artifactItem;
			Find<HeroMenuPageArtifactsMain>().FirstEquippableArtifact.OnPressed();
			Host.Run(1f, frame);
			Assert.Equal(1, relic.UpgradeLevel);
			Find<HeroMenuPageArtifactsMain>().ownedArtifacts.GetChild(0).GetComponent<HeroMenuPageArtifactItemCell>().OnPressed();
			Host.Run(1f, frame);
			// The price is read before the press, because the upgrade changes it.
			double upgradePrice = relic.GetUpgradePrice();
			Press("ArtifactItemPopup", "OnUpgradeButtonPressed");
			Assert.Equal(2, relic.UpgradeLevel);
			Assert.Equal(200 - upgradePrice, data.funds.resetCurrency.Get());
			// The upgrade ends the tutorial, marks it shown and releases the scroll rect's input
			// block.
			Assert.False(tutorial.isRunning);
			Assert.True(Tutorial.HasBeenShown(TutorialId.FirstWorldReset));
			Assert.False(NamedObject.GetNamedComponent<TwoWayScrollRect>("HeroMenuTwoWayScrollRect").isInputBlocked);
		}

		[Fact]
		public void TheMenuClosedWhileEquipModeStartsLeavesInputUnblocked()
		{
			SaveData data = StartWithARelicSlot();
			Press("FiendsButton", "OnFiendsButtonPressed");
			// Close is pressed with no time run after the equip press, so it arrives while equip
			// mode is still starting.
			Program.Press("HeroMenuPageArtifactEquipCell", "OnEquipButtonPressed", null);
			Program.Press("HeroMenuPopup", "OnCloseButtonPressed", null);
			// The hide animation's finished handler is called by hand to complete the close.
			Press("HeroMenuPopup", "OnAnimHideFinished");
			Assert.False(HeroMenuPopup.IsVisible());
			Assert.False(CustomInputFilter.IsAllInputBlocked);
		}

		[Fact]
		public void ARelicKeptOnASecondStartIsSoldFromItsPopupForItsUpgrades()
		{
			SaveData data = StartWithARelicSlot();
			ArtifactItem relic = data.artifacts.GetArtifactById(ArtifactId.CoinMagnet);
			Assert.True(data.artifacts.Equip(relic) && data.artifacts.Upgrade(relic));
			Assert.Equal(100 - 10 - 68, data.funds.resetCurrency.Get());

			// StartAgain returns the reloaded data, so the relic is fetched again from it.
			data = StartAgain();
			relic = data.artifacts.GetArtifactById(ArtifactId.CoinMagnet);
			Assert.Equal(2, relic.UpgradeLevel);
			Assert.Equal(1, data.artifacts.SlotCount);

			Host.Run(2f, frame);
			Press("FiendsButton", "OnFiendsButtonPressed");
			Find<HeroMenuPageArtifactsMain>().ownedArtifacts.GetChild(0).GetComponent<HeroMenuPageArtifactItemCell>().OnPressed();
			Host.Run(1f, frame);
			// Selling sets the relic's level back to 0, pays out crystals and closes the item
			// popup.
			Press("ArtifactItemPopup", "OnSellButtonPressed");
			Assert.Equal(0, relic.UpgradeLevel);
			Assert.Equal(22 + 51, data.funds.resetCurrency.Get());
			Assert.False(PopupBase.IsVisible<ArtifactItemPopup>());
		}

		[Fact]
		public void ASlotOrUpgradeWithoutEnoughCrystalsIsRefusedAndNoSlotIsOfferedForNoRelic()
		{
			SaveData data = StartAtStage(1);
			Press("FiendsButton", "OnFiendsButtonPressed");
			// At stage 1 with no crystals, the slot popup shows only OK, with no Buy.
			Press("HeroMenuPageArtifactsMain", "OnSlotPurchaseButtonPressed");
			Assert.True(Find<NoEmptyArtifactSlotsPopup>().okButton.gameObject.activeSelf);
			Assert.False(Find<NoEmptyArtifactSlotsPopup>().buyButton.gameObject.activeSelf);
			Press("NoEmptyArtifactSlotsPopup", "ClosePopup");

			data = StartAtStage(81);
			// Nine crystals is one short of the 10 for a slot: the buy is refused and nothing is
			// spent.
			data.funds.Add(new Funds.Price(CurrencyType.Crystal, 9));
			Press("FiendsButton", "OnFiendsButtonPressed");
			Press("HeroMenuPageArtifactsMain", "OnSlotPurchaseButtonPressed");
			Press("NoEmptyArtifactSlotsPopup", "Buy");
			Assert.Equal(0, data.artifacts.SlotCount);
			Assert.Equal(9, data.funds.resetCurrency.Get());

			// One more crystal makes exactly 10, so the slot is bought and the balance drops to 0;
			// the upgrade press later then has nothing to pay with, and the level stays at 1.
			data.funds.Add(new Funds.Price(CurrencyType.Crystal, 1));
			Press("HeroMenuPageArtifactsMain", "OnSlotPurchaseButtonPressed");
			Press("NoEmptyArtifactSlotsPopup", "Buy");
			Press("HeroMenuPageArtifactEquipCell", "OnEquipButtonPressed");
			ArtifactItem relic = Find<HeroMenuPageArtifactsMain>().FirstEquippableArtifact.artifactItem;
			Find<HeroMenuPageArtifactsMain>().FirstEquippableArtifact.OnPressed();
			Host.Run(1f, frame);
			Find<HeroMenuPageArtifactsMain>().ownedArtifacts.GetChild(0).GetComponent<HeroMenuPageArtifactItemCell>().OnPressed();
			Host.Run(1f, frame);
			Press("ArtifactItemPopup", "OnUpgradeButtonPressed");
			Assert.Equal(1, relic.UpgradeLevel);
			Assert.Equal(0, data.funds.resetCurrency.Get());
		}

		[Fact]
		public void TheColorRescueOfStage5GivesThePowerWhoseUnlockPopupStartsItsActivationTutorial()
		{
			SaveData data = StartAtStage(5);
			ArkPower green = data.arkPowers.GetPowerForColor(PowerColor.Green);
			// Taps one screen point with two frames per tap, at most 3000 times, until green is
			// owned; the bound ends the loop if the rescue never completes.
			for (int i = 0; i < 3000 && !green.IsOwned; i++)
			{
				Input.Tap(new Vector2(540, 900));
				Host.Frame(frame);
				Host.Frame(frame);
			}
			Assert.True(green.IsOwned);
			Host.Run(1f, frame);
			Assert.True(PopupBase.IsVisible<ColorPowerUnlockPopup>());

			Press("ColorPowerUnlockPopup", "OnOkButtonPressed");
			// The popup's hide-finished event is sent by hand so that its close completes and
			// green's activation tutorial starts.
			Host.SendAnimationEvent("OnAnimHideFinished", null);
			Host.Run(1f, frame);
			// There can be one activation tutorial per color, so the one for green is picked out.
			ColorPowerActivationTutorial tutorial = System.Array.Find(Object.FindObjectsOfType<ColorPowerActivationTutorial>(), t => t.powerColor == PowerColor.Green);
			Assert.True(tutorial.isRunning);
		}

		[Fact]
		public void TheFirstResetGivesTheVipRelicItsLevelInTheSameSession()
		{
			SaveData data = StartAtStage(85);
			ArtifactItem vipRelic = data.artifacts.GetArtifactById(ArtifactId.VipBackpack);
			Assert.Equal(0, vipRelic.UpgradeLevel);
			// At stage 85 the portal's activation succeeds, and the VIP relic's level rises from 0
			// to 1 at once, without a restart.
			Assert.True(data.portal.Activate());
			Assert.Equal(1, vipRelic.UpgradeLevel);
		}

		[Fact]
		public void TheStatsShowTheMaxStageAndTheResetsCounted()
		{
			SaveData data = StartAtStage(85);
			Assert.True(data.portal.Activate());
			Host.Run(1f, frame);
			Press("FiendsButton", "OnFiendsButtonPressed");
			Press("ArtifactStatsPanel", "OnExpandButtonClicked");

			Assert.Equal("85", Find<StatsMaxStageCell>().counterText.text);
			// Counter cells are told apart by their counterId string.
			StatsCounterCell resets = System.Array.Find(Object.FindObjectsOfType<StatsCounterCell>(), cell => cell.counterId == "Resets");
			Assert.Equal("1", resets.counterText.text);
		}
	}
}
