/*
 * These tests check funds, transactions, hero purchases and per-mode state through the save data
 * alone, with no UI presses. Host.Quit followed by StartAgain, or StartAgain on its own, checks
 * what survives a restart.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class ModesTests : EngineTest
	{
		static Funds.Price Gold(double amount) { return new Funds.Price(CurrencyType.Gold, amount); }

		[Fact]
		public void GoldIsEarnedAndSpentAndOverspendingChangesNothing()
		{
			Funds funds = StartGame().funds;
			funds.Add(Gold(30));
			Assert.True(funds.Consume(Gold(20)));
			Assert.Equal(10, funds.gold.Get());

			bool? told = null;
			// The callback is given false when the balance of 10 cannot cover 11.
			Assert.False(funds.Consume(Gold(11), ok => told = ok));
			Assert.False(told);
			// A negative consume is refused, and a negative add leaves the balance at 10.
			Assert.False(funds.Consume(Gold(-5)));
			funds.Add(Gold(-5));
			Assert.Equal(10, funds.gold.Get());

			// Each change is written out at once: a start without a quit has it.
			Assert.Equal(10, StartAgain().funds.gold.Get());
		}

		[Fact]
		public void ATransactionGivesItsOfferOnlyWhenItsPriceIsPaid()
		{
			Funds funds = StartGame().funds;
			funds.Add(Gold(10));
			Funds.Price gems = new Funds.Price(CurrencyType.Gems, 1);
			bool? done = null;

			// A price of 11 gold is more than the 10 held, so the gems are not given.
			new Funds.Transaction(funds, gems, Gold(11)).Execute(ok => done = ok);
			Assert.False(done);
			Assert.Equal(0, funds.gems.Get());

			// 4 gold are paid out of 10, which leaves 6, and one gem is given.
			new Funds.Transaction(funds, gems, Gold(4)).Execute(ok => done = ok);
			Assert.True(done);
			Assert.Equal(1, funds.gems.Get());
			Assert.Equal(6, funds.gold.Get());
		}

		[Fact]
		public void AHeroIsBoughtAndLevelledForItsSheetCostAndKeptOverASecondStart()
		{
			SaveData data = StartGame();
			HeroType temper = HeroType.GetById("TEMPER");
			data.funds.coins.Add(14);

			// TEMPER's sheet row: base cost 5, cost factor 1.07, whole coins.
			Assert.True(data.heroes.BuyHero(temper, false));
			// A hero that is already owned cannot be bought again.
			Assert.False(data.heroes.BuyHero(temper, false));
			Hero hero = data.heroes.GetHeroById("TEMPER");
			// 14 coins less the base cost of 5 leaves 9.
			Assert.Equal(9, data.funds.coins.Get());
			Assert.Equal(5, hero.levelData.UpgradeCost);
			Assert.True(data.heroes.UpgradeHero(hero));
			// The level-up took 5 of the 9 coins, leaving 4; the next level costs 6.
			Assert.Equal(6, hero.levelData.UpgradeCost);

			// Four coins left: short of the next level, which changes nothing.
			Assert.False(data.heroes.UpgradeHero(hero));
			Assert.Equal(2, hero.LinearLevel);
			Assert.Equal(4, data.funds.coins.Get());

			Host.Quit();
			data = StartAgain();
			hero = data.heroes.GetHeroById("TEMPER");
			// A bought hero is in the active team after a restart.
			Assert.True(hero.IsInActiveTeam);
			Assert.Equal(2, hero.LinearLevel);
			Assert.Equal(6, hero.levelData.UpgradeCost);
			Assert.Equal(4, data.funds.coins.Get());
		}

		[Fact]
		public void EachModeKeepsItsOwnFundsAndProgressOverSwitchesAndASecondStart()
		{
			SaveData data = StartGame();
			HeroType temper = HeroType.GetById("TEMPER");
			data.funds.coins.Add(100);
			data.funds.Add(Gold(9));
			data.progress.AdvanceStage();

			data.modes.ActivateMode(GameModeId.Event, "SomeEvent");
			Assert.Equal(GameModeId.Event, data.modes.ActiveModeId);
			// The event mode starts with its own funds and progress, at 0 coins and stage 1.
			Assert.Equal(0, data.funds.coins.Get());
			Assert.Equal(1, data.progress.stageNumber);
			// Gold is the main inventory's in every mode.
			Assert.Equal(9, data.funds.gold.Get());
			data.funds.coins.Add(7);
			Assert.True(data.heroes.BuyHero(temper, false));
			data.progress.AdvanceStage();
			data.progress.AdvanceStage();

			data.modes.ActivateMode(GameModeId.Main);
			Assert.Equal(100, data.funds.coins.Get());
			Assert.Equal(2, data.progress.stageNumber);
			// TEMPER was bought in the event mode, so the main mode has no such hero.
			Assert.Null(data.heroes.GetHeroById("TEMPER"));

			data.modes.ActivateMode(GameModeId.Event, "SomeEvent");
			// Switching back to the event restores its 2 coins, which are the 7 added less
			// TEMPER's 5, and its stage 3.
			Assert.Equal(2, data.funds.coins.Get());
			Assert.Equal(3, data.progress.stageNumber);

			Host.Quit();
			data = StartAgain();
			// After a restart, each mode's funds, progress and heroes are read from their own
			// stores.
			Assert.Equal(100, data.modes.main.funds.coins.Get());
			Assert.Equal(2, data.modes.main.progress.stageNumber);
			Assert.Equal(2, data.modes.eventMode.eventFunds.coins.Get());
			Assert.Equal(3, data.modes.eventMode.eventProgress.stageNumber);
			Assert.Equal(1, data.modes.eventMode.eventHeroes.GetHeroById("TEMPER").LinearLevel);
		}
	}
}
