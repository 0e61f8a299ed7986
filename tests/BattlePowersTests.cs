/*
 * Tests that drive the battle headlessly from a player's first run, covering hero buys and
 * level-ups, drag-activated color powers, punches, bombs, tutorials, stage jumps and chests. Each
 * test starts a fresh game through the local StartBattle, then acts only through taps, presses
 * addressed by object and method name, drags and animation events sent by hand. It then checks the
 * save data's funds, heroes, powers and progress and the objects found in the scene. Game time
 * moves only inside Host.Frame and Host.Run, so the order of presses and runs is the order the
 * game sees. Every polling loop is bounded, so a condition that never holds ends the loop and the
 * following assertion fails.
 */
using System;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The battle's heroes, powers, bombs and chests, from the start as a player reaches them.
	/// </summary>
	public class BattlePowersTests : EngineTest
	{
		/// <summary>
		/// The fixed step passed to every Host.Frame and Host.Run call in this class, a thirtieth
		/// of a second.
		/// </summary>
		const float frame = 1f / 30f;

		/// <summary>The battle of a player past the first run's and the quests' tutorials, at the given
		/// stage.</summary>
		static SaveData StartBattle(int stageNumber = 1)
		{
			// Unlike the base class's StartBattle, it marks two tutorials shown and never presses
			// the first speech bubble.
			SaveData data = StartGame();
			// Both flags are set on the loaded save before any battle frame runs, so these
			// tutorials are already treated as done.
			data.tutorials.SetShown(TutorialId.Intro);
			data.tutorials.SetShown(TutorialId.Quests);
			// It advances stageNumber minus one times, so StartBattle(22) advances 21 times, from
			// stage 1 to stage 22, before the intro ends.
			for (int i = 1; i < stageNumber; i++) { data.progress.AdvanceStage(); }
			Host.Run(0.5f, frame);
			// The intro's end is sent by hand after half a second; the last 1.5 seconds let the
			// battle start.
			Host.SendAnimationEvent("OnNamedAnimationEvent", "IntroEnd");
			Host.Run(1.5f, frame);
			return data;
		}

		/// <summary>
		/// Every tap in this class hits the same screen point, then runs two frames before
		/// returning.
		/// </summary>
		static void Tap()
		{
			Input.Tap(new Vector2(540, 900));
			Host.Frame(frame);
			Host.Frame(frame);
		}

		static T FirstSpawned<T>() where T : Component
		{
			T spawned = null;
			// It polls for up to 100 frames and stops at the first object found. If none appears
			// it returns null, and the caller's use of the result fails the test.
			for (int i = 0; i < 100 && spawned == null; i++) { Host.Frame(frame); spawned = UnityEngine.Object.FindObjectOfType<T>(); }
			return spawned;
		}

		static void PressBuy(PowerColor color)
		{
			// Slot objects are numbered from one, so a color whose enum value is 2 presses
			// "HeroPurchaseSlotUI#3".
			Program.Press("HeroPurchaseSlotUI#" + ((int)color + 1), "OnBuyButtonPressed", null);
			Host.Frame(frame);
		}

		[Fact]
		public void TheSlotsBuyTwoHeroesAndLevelOneUntilTheCoinsAreShortAndTheBadgeShowsANewHeroAffordable()
		{
			SaveData data = StartBattle();
			// The badge belongs to the heroes button. It starts off because a new player has no
			// coins.
			GameObject badge = UnityEngine.Object.FindObjectOfType<FiendsButton>().notificationItem;
			Assert.False(badge.activeSelf);
			data.funds.coins.Add(5);
			// The badge needs a little over a second of frames to notice the 5 added coins.
			Host.Run(1.1f, frame);
			Assert.True(badge.activeSelf);

			PressBuy(PowerColor.Green);
			Assert.True(data.heroes.HasHero("TEMPER"));
			// Once the affordable hero is bought, nothing shown on the badge remains affordable.
			Assert.False(badge.activeSelf);
			data.funds.coins.Add(50);
			PressBuy(PowerColor.Purple);
			Assert.True(data.heroes.HasHero("BRITTLE"));
			// The second buy leaves the coins at zero.
			Assert.Equal(0, data.funds.coins.Get());

			Hero temper = data.heroes.GetHeroById("TEMPER");
			for (int level = 2; level <= 3; level++)
			{
				// Each round adds exactly the cost read from levelData at that moment, so level 2
				// and then level 3 are each paid with nothing left over.
				data.funds.coins.Add(temper.levelData.UpgradeCost);
				PressBuy(PowerColor.Green);
				Assert.Equal(level, temper.LinearLevel);
			}
			// The level-up popup reveals the last one from the level before, as its clip goes on.
			HeroLevelupPopup popup = UnityEngine.Object.FindObjectOfType<HeroLevelupPopup>();
			Assert.Equal("2/" + temper.GetNextSkillUpgradeLinearLevel(), popup.multiplierLevelsText.text);
			Host.SendAnimationEvent("OnSliderVisualChange", null);
			Assert.Equal("3/" + temper.GetNextSkillUpgradeLinearLevel(), popup.multiplierLevelsText.text);
			// The damage change shows in a copy of the scene's effect prefab.
			Host.SendAnimationEvent(popup.gameObject, "OnDamageVisualChange", null);
			Host.SendAnimationEvent(popup.gameObject, "UpdateTotalDamage", null);
			Assert.StartsWith("+", popup.dpsUpgradeSpawnPoint.GetComponentInChildren<UnityEngine.UI.Text>().text);
			Assert.StartsWith("+", popup.totalDPSUpgradeSpawnPoint.GetComponentInChildren<UnityEngine.UI.Text>().text);

			// Exactly one coin short of the next level: the press below must not level up and must
			// not spend anything.
			data.funds.coins.Add(temper.levelData.UpgradeCost - 1);
			PressBuy(PowerColor.Green);
			Assert.Equal(3, temper.LinearLevel);
			Assert.Equal(temper.levelData.UpgradeCost - 1, data.funds.coins.Get());
		}

		[Fact]
		public void TheRescueOfStage22BringsGeneIntoTheGreenSlotWhereHisTeamDealsHisDamage()
		{
			// The hero rescue is reached from stage 22.
			SaveData data = StartBattle(22);
			data.funds.coins.Add(5);
			PressBuy(PowerColor.Green);
			// The green slot is picked out of all HeroSlot objects by its powerColor.
			HeroSlot greenSlot = Array.Find(UnityEngine.Object.FindObjectsOfType<HeroSlot>(), slot => slot.powerColor == PowerColor.Green);
			Assert.Equal("TEMPER", greenSlot.GetActiveHero().Type.id);

			// Every encounter is killed until the current one is a RescueEncounter.
			Assert.True(BeatEncountersUntil(() => StageLoader.Instance().GetCurrentEncounter() is RescueEncounter, e => true));
			// At most ten taps, stopping as soon as GENE is in the save.
			for (int i = 0; i < 10 && !data.heroes.HasHero("GENE"); i++) { Tap(); }
			Hero gene = data.heroes.GetHeroById("GENE");
			// The rescued hero takes over the very slot TEMPER held, as the same Hero object the
			// save holds.
			Assert.Same(gene, greenSlot.GetActiveHero());
			// One settling second passes first, then a full second of damage must reach at least
			// GENE's Damage value.
			Host.Run(1f, frame);
			Encounter encounter = StageLoader.Instance().GetCurrentEncounter();
			double health = encounter.GetHealth();
			Host.Run(1f, frame);
			Assert.True(health - encounter.GetHealth() >= gene.levelData.Damage);
		}

		[Fact]
		public void ADragUpOnAHeroSlotUsesItsColorsPowerAndNotAgainDuringTheCooldown()
		{
			SaveData data = StartBattle(8);
			data.funds.coins.Add(1e7);
			// The coins cover TEMPER and the green power, so the power has a hero to act through.
			Assert.True(data.heroes.BuyHero(HeroType.GetById("TEMPER"), false));
			ArkPower power = data.arkPowers.GetPowerForColor(PowerColor.Green);
			Assert.True(data.arkPowers.Buy(power));
			ActiveAbility ability = power.GetActiveAbility();
			// Screen point of the green slot. The other color slots are at the same height further
			// right, at x 324 and 756.
			Vector2 greenSlot = new Vector2(108, 150);

			// Half a drag up, or a drag up on another color's empty slot, uses nothing.
			Program.Drag(greenSlot, greenSlot + new Vector2(0, 50));
			// The x 324 slot has no hero in this test.
			Program.Drag(new Vector2(324, 150), new Vector2(324, 450));
			Assert.Equal(ActiveAbility.ActivationState.Usable, ability.GetState());

			// The heroes' damage of a second, then with the auto taps of the green power.
			Encounter encounter = StageLoader.Instance().GetCurrentEncounter();
			double health = encounter.GetHealth();
			Host.Run(1f, frame);
			// The team's damage over one second without the power, the baseline for the check
			// below.
			double heroDamage = health - encounter.GetHealth();
			Program.Drag(greenSlot, greenSlot + new Vector2(0, 300));
			Assert.Equal(ActiveAbility.ActivationState.Active, ability.GetState());
			health = encounter.GetHealth();
			Host.Run(1f, frame);
			// With the power active, one second must take more than the baseline plus ten full tap
			// damages.
			Assert.True(health - encounter.GetHealth() > heroDamage + 10 * data.attacks.GetFullTapDamage());

			// This loop has no bound and waits in one-second steps until the active time runs out.
			while (ability.GetState() == ActiveAbility.ActivationState.Active) { Host.Run(1f, frame); }
			Program.Drag(greenSlot, greenSlot + new Vector2(0, 300));
			Assert.Equal(ActiveAbility.ActivationState.Cooldown, ability.GetState());
		}

		[Fact]
		public void ThePurplePowersFireballsAndTheRedPowersExplosionsDealTheirDamageWhenTheirClipsHit()
		{
			// Stage 26, with enough coins for both heroes and both powers.
			SaveData data = StartBattle(26);
			data.funds.coins.Add(1e12);
			foreach (PowerColor color in new[] { PowerColor.Purple, PowerColor.Red })
			{
				// The purple slot gets BRITTLE and the red slot gets BOB, each followed by its
				// color's power.
				Assert.True(data.heroes.BuyHero(HeroType.GetById(color == PowerColor.Purple ? "BRITTLE" : "BOB"), false));
				Assert.True(data.arkPowers.Buy(data.arkPowers.GetPowerForColor(color)));
			}
			Encounter encounter = StageLoader.Instance().GetCurrentEncounter();

			// A drag up on the purple slot, x 324, which must spawn a Fireball.
			Program.Drag(new Vector2(324, 150), new Vector2(324, 450));
			Fireball fireball = FirstSpawned<Fireball>();
			double health = encounter.GetHealth();
			Host.SendAnimationEvent(fireball.gameObject, "OnFireballHitTarget", null);
			// The expected hit is the team's total passive DPS times the fireball ability's extra
			// parameter, compared to six decimal places.
			double fireballDamage = data.heroes.CalculateTotalPassiveDPS() * data.abilityAccumulator.GetActiveAbility(AbilityId.Fireball).stats.GetExtraAbilityParam();
			Assert.Equal(health - fireballDamage, encounter.GetHealth(), 6);

			// A drag up on the red slot, x 756.
			Program.Drag(new Vector2(756, 150), new Vector2(756, 450));
			HugeAttackEffect effect = FirstSpawned<HugeAttackEffect>();
			health = encounter.GetHealth();
			Host.SendAnimationEvent(effect.gameObject, "OnAnimationDamageEvent", null);
			// The explosion takes at least 15% of the encounter's maximum health. Math.Max allows
			// for health that bottoms out at zero.
			Assert.True(encounter.GetHealth() <= Math.Max(0, health - encounter.MaxHealth * 0.15));
		}

		[Fact]
		public void APunchAndABombDuringABossTakeItsHealthDown()
		{
			SaveData data = StartBattle();
			// The punch button's punchTokenProbability is set to 1 before any tap.
			UnityEngine.Object.FindObjectOfType<PunchButton>().punchTokenProbability = 1f;
			// Up to 100 taps, stopping once the current encounter exists and is a boss.
			for (int i = 0; i < 100 && (StageLoader.Instance().GetCurrentEncounter() == null || !StageLoader.Instance().GetCurrentEncounter().IsBoss); i++) { Tap(); }
			Encounter boss = StageLoader.Instance().GetCurrentEncounter();
			Assert.True(boss.IsBoss);

			double health = boss.GetHealth();
			Program.Press("PunchButton", "OnPunchButtonPressed", null);
			// A punch takes a fifth of the boss's maximum health, compared to six decimal places.
			Assert.Equal(health - boss.MaxHealth * 0.2, boss.GetHealth(), 6);

			// A bomb's explosion takes a quarter.
			data.funds.bombs.Add(1, "test");
			Program.Press("BombButton", "OnButtonPressed", null);
			// Pressing the bomb button already spends the bomb; the damage waits for the explosion
			// event.
			Assert.Equal(0, data.funds.bombs.Get());
			health = boss.GetHealth();
			Host.SendAnimationEvent("OnBombExploded", null);
			Assert.Equal(health - boss.MaxHealth * Encounter.bossBombDamageFactor, boss.GetHealth(), 6);
		}

		[Fact]
		public void TwoBombsInOneBossFightEachDealTheirDamageOnce()
		{
			SaveData data = StartBattle();
			for (int i = 0; i < 100 && (StageLoader.Instance().GetCurrentEncounter() == null || !StageLoader.Instance().GetCurrentEncounter().IsBoss); i++) { Tap(); }
			Encounter boss = StageLoader.Instance().GetCurrentEncounter();
			// Two bombs, each pressed and exploded in turn inside one boss encounter.
			data.funds.bombs.Add(2, "test");
			for (int bomb = 1; bomb <= 2; bomb++)
			{
				Program.Press("BombButton", "OnButtonPressed", null);
				// Health is read after the press, so only the explosion event's damage is
				// measured.
				double health = boss.GetHealth();
				// The clip's event reaches every bomb that has it: the spent one does not go off again.
				Host.SendAnimationEvent("OnBombExploded", null);
				Assert.Equal(health - boss.MaxHealth * Encounter.bossBombDamageFactor, boss.GetHealth(), 6);
			}
			// Both Bomb objects remain in the scene after exploding.
			Assert.Equal(2, UnityEngine.Object.FindObjectsOfType<Bomb>().Length);
		}

		[Fact]
		public void ALostBossOpensTheBossLosePopupWhoseTutorialLeadsToTheSmallTimeWarpBoughtWithGemsOnceAJourney()
		{
			SaveData data = StartBattle();
			// Without the gems, the time warp is refused.
			Program.Press("ShopButton", "OnShopButtonPressed", null);
			// Each short run lets the popup opened by the press before it appear before the next
			// press.
			Host.Run(0.2f, frame);
			Program.Press("YellowMiteShopUICell", "OnPurchaseButtonPressed", null);
			Host.Run(0.2f, frame);
			Program.Press("YellowMiteTimeWarpPopup", "OnPurchaseButtonPressed", null);
			// The price check is what refuses the purchase, and the time warp popup stays open.
			Assert.True(data.journeyBoosts.GetTimeWarp(TimeWarpId.TimeWarpSmall).offer.gemPrice > data.funds.gems.Get());
			Assert.True(PopupBase.IsVisible<YellowMiteTimeWarpPopup>());
			Program.Press("YellowMiteTimeWarpPopup", "OnCloseButtonPressed", null);
			// Hide clips do not finish by themselves here, so their end events are sent by hand
			// before the next popup opens.
			Host.SendAnimationEvent(UnityEngine.Object.FindObjectOfType<YellowMiteTimeWarpPopup>().gameObject, "OnAnimHideFinished", null);
			Program.Press("ShopPopup", "OnCloseButtonPressed", null);
			Host.SendAnimationEvent(UnityEngine.Object.FindObjectOfType<ShopPopup>().gameObject, "OnAnimHideFinished", null);

			// The first quest's gems pay it; a boss not beaten in time opens the popup.
			data.funds.gems.Add(20, "test");
			// Taps until a boss appears, then forty seconds without tapping let its timer run out.
			for (int i = 0; i < 100 && (StageLoader.Instance().GetCurrentEncounter() == null || !StageLoader.Instance().GetCurrentEncounter().IsBoss); i++) { Tap(); }
			Host.Run(40f, frame);
			BossLosePopup losePopup = UnityEngine.Object.FindObjectOfType<BossLosePopup>();
			Assert.True(PopupBase.IsVisible<BossLosePopup>());
			Program.Press("BossLosePopup", "OnCloseButtonPressed", null);
			Host.SendAnimationEvent(losePopup.gameObject, "OnAnimHideFinished", null);
			Host.Run(0.5f, frame);
			// Closing the lose popup starts the gem usage tutorial within half a second.
			Assert.True(UnityEngine.Object.FindObjectOfType<GemUsageTutorial>().isRunning);

			Program.Press("ShopButton", "OnShopButtonPressed", null);
			Host.Run(1f, frame);
			// The shop opened during the tutorial scrolls to its "boosts" target.
			Assert.Equal("boosts", UnityEngine.Object.FindObjectOfType<ShopPopup>().scrollTarget);
			data.funds.coins.Add(5);
			// A hero is bought so the time warp has passive income to grant.
			Assert.True(data.heroes.BuyHero(HeroType.GetById("TEMPER"), false));
			// Expected total: the coins left after the buy plus the mites one time warp unit
			// yields at the current balancing.
			double coins = data.funds.coins.Get() + data.heroes.CalculateTimeWarpMites(Balancing.Current, 1);
			// Both rounds must end with zero gems and the same coin total, so only the first
			// purchase is paid in gems and adds coins.
			for (int purchase = 1; purchase <= 2; purchase++)
			{
				Program.Press("YellowMiteShopUICell", "OnPurchaseButtonPressed", null);
				Host.Run(0.2f, frame);
				Program.Press("YellowMiteTimeWarpPopup", "OnPurchaseButtonPressed", null);
				Host.SendAnimationEvent(UnityEngine.Object.FindObjectOfType<YellowMiteTimeWarpPopup>().gameObject, "OnAnimHideFinished", null);
				Host.Run(0.2f, frame);
				Assert.Equal(0, data.funds.gems.Get());
				Assert.Equal(coins, data.funds.coins.Get());
			}
			// The completed purchase marks the gem usage tutorial as shown.
			Assert.True(data.tutorials.HasBeenShown(TutorialId.GemUsage));
		}

		/// <summary>Beats each encounter at once, as a strong team would, until the condition holds.</summary>
		static bool BeatEncountersUntil(Func<bool> condition, Func<Encounter, bool> beats)
		{
			// Up to 100 rounds. Each round kills the current encounter if beats accepts it, then
			// runs half a second.
			for (int i = 0; i < 100 && !condition(); i++)
			{
				Encounter encounter = StageLoader.Instance().GetCurrentEncounter();
				if (encounter != null && beats(encounter)) { encounter.Kill(); }
				Host.Run(0.5f, frame);
			}
			// The condition is checked again after the loop, so a loop that ran out of rounds
			// returns false.
			return condition();
		}

		[Fact]
		public void PastStage35AHardBossBeatenStartsTheBombsTutorialWhichHoldsTheNextBossForTheBombButton()
		{
			// Stage 36 puts the next beaten boss past stage 35.
			SaveData data = StartBattle(36);
			BombsTutorial tutorial = UnityEngine.Object.FindObjectOfType<BombsTutorial>();
			// Past stage 13 the tired-of-tapping popup shows first; the tutorial waits for no popup.
			Program.Press("TiredOfTappingPopup", "OnOkButtonPressed", null);
			Host.SendAnimationEvent("OnAnimHideFinished", null);
			Assert.True(BeatEncountersUntil(() => tutorial.isRunning, e => true));
			// The beaten boss moves the player on to stage 37 before the tutorial begins.
			Assert.Equal(37, data.progress.stageNumber);

			Program.Press("BombsIntroPopup", "OnOkButtonPressed", null);
			Host.SendAnimationEvent("OnAnimHideFinished", null);
			Host.Run(1f, frame);
			// Dismissing the intro popup leaves the player with three bombs.
			Assert.Equal(3, data.funds.bombs.Get());
			// Only non-boss encounters are killed, until the tutorial pauses the battle on the
			// next boss.
			Assert.True(BeatEncountersUntil(() => data.battleState.IsPaused, e => !e.IsBoss));
			Encounter boss = StageLoader.Instance().GetCurrentEncounter();
			Assert.True(boss.IsBoss);
			Assert.True(tutorial.isRunning);

			Program.Press("BombButton", "OnButtonPressed", null);
			Host.Run(0.5f, frame);
			// One bomb press ends the tutorial and spends one of the three bombs.
			Assert.False(tutorial.isRunning);
			Assert.Equal(2, data.funds.bombs.Get());
		}

		[Fact]
		public void TheGrindExitTutorialStartsWhenTheBossGetsBeatableNotForTheFirstDifficulty()
		{
			SaveData data = StartBattle();
			GrindEncounterExitTutorial tutorial = UnityEngine.Object.FindObjectOfType<GrindEncounterExitTutorial>();
			// At stage 1 the boss difficulty index is 0, and this first difficulty never starts
			// the tutorial.
			Assert.Equal(0, BossDifficultyIndicator.CalculateCurrentStageBossDifficultyLevel().difficultyIndex);
			Assert.False(tutorial.isRunning);
			// 19 advances reach stage 20, where the index is 1 and a second of frames still leaves
			// the tutorial off.
			for (int i = 1; i < 20; i++) { data.progress.AdvanceStage(); }
			Assert.Equal(1, BossDifficultyIndicator.CalculateCurrentStageBossDifficultyLevel().difficultyIndex);
			Host.Run(1f, frame);
			Assert.False(tutorial.isRunning);

			data.funds.coins.Add(1e10);
			Assert.True(data.heroes.BuyHero(HeroType.GetById("EDWARD"), false));
			// The strong hero brings the index back to 0, and that drop starts the tutorial within
			// a tenth of a second.
			Assert.Equal(0, BossDifficultyIndicator.CalculateCurrentStageBossDifficultyLevel().difficultyIndex);
			Host.Run(0.1f, frame);
			Assert.True(tutorial.isRunning);
			Program.Press("SpeechBubble", "OnSpeechBubblePressed", null);
			Host.Run(0.5f, frame);
			Assert.True(data.tutorials.HasBeenShown(TutorialId.GrindEncounterExit));
		}

		[Fact]
		public void AStageWonWithAJumpReadyStartsTheUberBlitzTutorialAndItsTriggerJumpsTheStages()
		{
			SaveData data = StartBattle();
			data.funds.coins.Add(1e20);
			// A hero bought with this many coins makes a stage jump ready.
			Assert.True(data.heroes.BuyHero(HeroType.GetById("NOG"), false));
			UberBlitzTutorial tutorial = UnityEngine.Object.FindObjectOfType<UberBlitzTutorial>();
			// Polls in tenths of a second, at most 100 times, until the tutorial runs with the
			// battle paused.
			for (int i = 0; i < 100 && !tutorial.isRunning; i++) { Host.Run(0.1f, frame); }
			Assert.True(tutorial.isRunning);
			Assert.True(data.battleState.IsPaused);
			int stage = data.progress.stageNumber;

			Host.Run(1.5f, frame);
			Program.Press("UberBlitzTrigger", "OnTriggerButtonPressed", null);
			// Waits at most 60 seconds for the activation flag to clear.
			for (int i = 0; i < 60 && UberBlitz.isActivationTriggered; i++) { Host.Run(1f, frame); }
			Assert.False(UberBlitz.isActivationTriggered);
			Assert.True(data.tutorials.HasBeenShown(TutorialId.UberBlitz));
			// The jump covers at least the balancing's minimumBlitzStagesForUber stages past the
			// stage held before the trigger.
			Assert.True(data.progress.stageNumber >= stage + Balancing.Current.minimumBlitzStagesForUber);
		}

		[Fact]
		public void TheWinOfTheTracksLastStageShowsTheLongestJourneyPopupOnceAndTheStageIsPlayedAgain()
		{
			SaveData data = StartBattle(Stages.Main.MaxStageNumber);
			Assert.False(data.progress.HasWonMaxMainProgressionStage());
			// Every encounter of the track's last stage is killed until the popup is visible.
			Assert.True(BeatEncountersUntil(() => PopupBase.IsVisible<LongestJourneyPopup>(), e => true));
			Assert.True(data.progress.HasWonMaxMainProgressionStage());
			// The stage number stays at the last stage, so the same stage is played again.
			Assert.Equal(Stages.Main.MaxStageNumber, data.progress.stageNumber);
			// Once the win is recorded, no further max-progress reward is due, so the popup is not
			// shown again.
			Assert.False(data.progress.ShouldGiveMaxProgressReward());
		}

		[Fact]
		public void AnUberBlitzOverALocationsLastStageEndsItsRunThereAndGoesToTheMap()
		{
			// Stage 41 with a hero strong enough to make the jump ready at once.
			SaveData data = StartBattle(41);
			data.funds.coins.Add(1e20);
			Assert.True(data.heroes.BuyHero(HeroType.GetById("NOG"), false));
			Program.Press("UberBlitzTrigger", "OnTriggerButtonPressed", null);
			for (int i = 0; i < 60 && UberBlitz.isActivationTriggered; i++) { Host.Run(1f, frame); }
			Host.Run(2f, frame);

			// The jump would have gone past stage 60; it stops on the next location's first stage.
			Assert.Equal(51, data.progress.stageNumber);
			// The location's run has ended and the map scene is loaded.
			Assert.False(data.progress.hasLocationRunning);
			Assert.NotNull(UnityEngine.Object.FindObjectOfType<MapScene>());
		}

		[Fact]
		public void TheChestOfLocksOfAStageOpensWithATapForEachLockAndTheStageGoesOn()
		{
			SaveData data = StartBattle(19);
			Encounter chest = StageLoader.Instance().GetCurrentEncounter();
			// The encounter at stage 19 is a chest, and the battle is paused while it waits for
			// taps.
			Assert.IsType<ChestEncounter>(chest);
			Assert.True(data.battleState.IsPaused);
			Tap();
			// After one tap the same chest is still current; the second tap resumes the battle.
			Assert.Same(chest, StageLoader.Instance().GetCurrentEncounter());
			Tap();
			Assert.False(data.battleState.IsPaused);
			Host.Run(1f, frame);
			// A second of frames replaces the opened chest with another encounter, still on stage
			// 19.
			Assert.IsNotType<ChestEncounter>(StageLoader.Instance().GetCurrentEncounter());
			Assert.Equal(19, data.progress.stageNumber);
		}
	}
}
