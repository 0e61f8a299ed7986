/*
 * Imports sheet tables from the Google2u row classes through SheetImport. It checks the values
 * read back through each table's lookups, and the error and warning counts in Import's log. Import
 * logging is started in the constructor, which xUnit runs for every fact, so each test's imports
 * are logged. Rows built by hand check how single cells are read: an unknown ability name is
 * logged, and decimals read the same under a comma-decimal culture.
 */
using System;
using System.Globalization;
using Google2u;
using Xunit;

namespace Game.Tests
{
	public class SheetImportTests : EngineTest
	{
		public SheetImportTests() { Import.StartImportLogging(); }

		[Fact]
		public void ArtifactsAreImportedAndReadBackThroughTheirTable()
		{
			ArtifactStatsTable table = SheetImport.ImportArtifactStatsTable(Google2u.Artifacts.Instance);
			Assert.Equal(0, Import.loggedErrorCount);
			Assert.Equal(0, Import.loggedWarningCount);

			// Artifacts can be looked up by enum id or by name string.
			ArtifactStats coinBag = table.GetStats(ArtifactId.CoinBag);
			Assert.Equal(ArtifactId.CoinBag, coinBag.id);
			Assert.Equal("Coin_Sack", coinBag.sprite.name);
			Assert.Equal(AbilityId.CoinBagAttribute, coinBag.abilityId);
			Assert.True(coinBag.hasMaxLevel);
			Assert.Equal(32, coinBag.maxLevel);
			Assert.False(coinBag.IsSubscriptionItem);

			ArtifactStats oomphBerry = table.GetStats("OomphBerry");
			Assert.Equal(AbilityId.OomphBerryAttributeCooldown, oomphBerry.secondaryAbilityId);
			// A name with no row gives null rather than an error count.
			Assert.Null(table.GetStats("NoSuchArtifact"));

			// The stage range 106 to 135 holds three artifacts, returned in this order.
			Assert.Equal(new[] { ArtifactId.MightySpring, ArtifactId.Spellbook, ArtifactId.WusStaff }, table.GetArtifactsUnlockedInStageRange(106, 135).ConvertAll(a => a.id));
			// Exactly one artifact is unlocked by the VIP subscription.
			Assert.Equal(ArtifactId.VipBackpack, Assert.Single(table.GetArtifactsUnlockedBySubscription(SubscriptionId.VIP)).id);
		}

		[Fact]
		public void SheetsWithoutLookupsImportWithoutErrors()
		{
			ConversionRatesTable rates = SheetImport.ImportConversionRatesTable(ConversionRates.Instance);
			SpecialStagePartStatsTable parts = SheetImport.ImportSpecialStagePartStatsTable(SpecialStageParts.Instance);
			ColorSlotStatsTable slots = SheetImport.ImportColorSlotStatsTable(ColorSlots.Instance);
			Assert.Equal(0, Import.loggedErrorCount + Import.loggedWarningCount);
			// The isSmallerThanNext flag is read per row: true at index 4 and false at index 5.
			Assert.True(rates.rates[4].isSmallerThanNext);
			Assert.False(rates.rates[5].isSmallerThanNext);
			Assert.False(parts.stats[0].hasPrize);
			Assert.Equal(PowerColor.Blue, slots.stats[4].powerColor);
		}

		[Fact]
		public void HeroStatsAreImportedWithTheirUpgradesAndEvolutionIcons()
		{
			HeroStatsTable table = SheetImport.ImportHeroStatsTable(FiendStats.Instance);
			Assert.Equal(0, Import.loggedErrorCount + Import.loggedWarningCount);
			HeroStats temper = table.GetStats("TEMPER");
			Assert.Equal(PowerColor.Green, temper.powerColor);
			Assert.Equal(5d, temper.baseCost);
			// Ability upgrades keep the sheet's column order, including the Empty entry.
			Assert.Equal(new[] { "Empty", "SingleDamageSmallBonus", "SingleDamageMediumBonus", "HeroEvolution", "SingleDamagex7Bonus" }, temper.abilityUpgrades);
			Assert.Equal(new[] { "Temper", "Temper2" }, Array.ConvertAll(temper.iconSprites, sprite => sprite.name));
			// The ALLFIENDS row is found by the enum value's name and has four upgrades.
			Assert.Equal(4, table.GetStats(HeroId.ALLFIENDS.ToString()).abilityUpgrades.Length);
		}

		[Fact]
		public void AnUnknownAbilityIsLoggedAndCounted()
		{
			// A row built by hand with an ability name that has no match.
			ArtifactsRow row = new ArtifactsRow("Bad", "NAME", "DESC", "Sprite", "NoSuchAbility", "FALSE", "", "TRUE", "", "10", "5", "1", "1", "1", "1");
			ArtifactStats stats = SheetImport.ImportArtifactStats("SlugHammer", row);
			// The unknown ability leads to two logged errors, and at least one message names it.
			Assert.Equal(2, Import.loggedErrorCount);
			Assert.Contains(Import.Log, item => item.message.Contains("NoSuchAbility"));
			// The rest of the row is still read: the unlock stage cell gives 10.
			Assert.Equal(10, stats.unlockedAtStage);
		}

		[Fact]
		public void PromoEventTimeRangeIsParsedFromItsFourCells()
		{
			PromoEventStats stats = SheetImport.ImportPromoEventStatsTable(PromoEvents.Instance).GetStats(PromoEventId.NullPromo);
			Assert.Equal(0, Import.loggedErrorCount);
			// The range comes from four cells; the test expects the end to fall one second after
			// the start.
			DateTimeRange range = stats.GenerateDateTimeRange();
			Assert.Equal(new DateTime(1970, 11, 1, 0, 0, 0, DateTimeKind.Utc), range.start);
			Assert.Equal(new DateTime(1970, 11, 1, 0, 0, 1, DateTimeKind.Utc), range.end);
			Assert.Equal(PromoEventType.None, stats.promoEventType);
		}

		[Fact]
		public void BalancingConstantsAreImportedInTheirIdOrderWithTheirValueLists()
		{
			BalancingConstantStatsTable table = SheetImport.ImportBalancingConstantStatsTable(BalancingConstants.Instance);
			Assert.Equal(0, Import.loggedErrorCount + Import.loggedWarningCount);
			// One constant per enum value, stored at the enum value's int index.
			Assert.Equal(Enum.GetValues(typeof(BalancingConstantId)).Length, table.balancingConstants.Length);
			BalancingConstantStatsTable.BalancingConstant milestones = table.balancingConstants[(int)BalancingConstantId.KingHealthMilestones];
			// The element at KingHealthMilestones' index carries that id, so the array is in id
			// order.
			Assert.Equal(BalancingConstantId.KingHealthMilestones, milestones.idValue);
			// A list cell is read as its values in sheet order.
			Assert.Equal(new[] { 0.75, 0.5, 0.25 }, milestones.values);
			Assert.Equal(1.55, table.balancingConstants[(int)BalancingConstantId.EncounterHealthBaseFactor].value);
			// An override set name with no row gives null.
			Assert.Null(table.GetOverrideSet("SlugsInSpace"));
		}

		[Fact]
		public void DecimalCellsReadTheSameUnderACommaDecimalCulture()
		{
			CultureInfo culture = CultureInfo.CurrentCulture;
			// de-DE writes decimals with a comma. The cells "0.75" and 1.55 are checked to read
			// the same as under the invariant culture.
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				EncountersRow frankie = new EncountersRow("Frankie", "Frankie", "1", "TRUE", "0.02", "0.75", "1.5", "0", "0", "", "", "", "");
				Assert.Equal(0.75f, Import.Float(frankie, "SpecialLootMiteMultiplier"));
				BalancingConstantStatsTable table = SheetImport.ImportBalancingConstantStatsTable(BalancingConstants.Instance);
				Assert.Equal(1.55, table.balancingConstants[(int)BalancingConstantId.EncounterHealthBaseFactor].value);
			}
			finally
			{
				// The culture is restored in finally, so other tests do not run under de-DE.
				CultureInfo.CurrentCulture = culture;
			}
		}

		[Fact]
		public void TheIndexTablesInTheBuildImportWithoutErrorsAndAnswerTheirLookups()
		{
			ArkLevelStatsTable arkLevels = SheetImport.ImportArkLevelStatsTable(ArkLevels.Instance, ArkLevelPrizes.Instance);
			BlueMiteRewardsTable blueMites = SheetImport.ImportBlueMiteRewardsTable(BlueMiteRewards.Instance);
			FiendshipPowerStatsTable powers = SheetImport.ImportFiendshipPowerStatsTable(FiendshipPowers.Instance);
			SheetImport.ImportRandomOutcomeStatsTable(RandomOutcomes.Instance);
			SheetImport.ImportEventArtifactStatsTable(Google2u.EventArtifacts.Instance);
			Assert.Equal(0, Import.loggedErrorCount + Import.loggedWarningCount);
			// The ark levels table holds four levels, and level 1 needs 30 orb progress for a full
			// orb.
			Assert.Equal(4, arkLevels.GetMaxArkLevel());
			Assert.Equal(30, arkLevels.GetFullOrbProgress(1));
			Assert.Equal(2, arkLevels.GetMaxSlotLevel(0));
			Assert.Equal(2, blueMites.GetBlueMiteCount(75));
			// The test expects this power from RandomizePowerFromClass(true) with these sheets.
			Assert.Equal(FiendshipPowerId.LongAllDamage, powers.RandomizePowerFromClass(true));
		}
	}
}
