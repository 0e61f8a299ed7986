using System;
using UnityEngine;
using System.Collections.Generic;
using Google2u;

namespace Game
{
	public static partial class SheetImport
	{
		/// <summary>
		/// One stats entry for each row of the fiend stats sheet, in the sheet's order.
		/// </summary>
		public static HeroStatsTable ImportHeroStatsTable(FiendStats sheet)
		{
			HeroStatsTable table = CreateTable<HeroStatsTable>();
			table.stats = new HeroStats[sheet.Rows.Count];

			for (int i = 0; i < sheet.Rows.Count; i++)
			{
				IGoogle2uRow row = sheet.Rows[i];
				HeroStats stats = new HeroStats();
				stats.id = sheet.rowNames[i];
				stats.nameLocId = Import.String(row, "Name");
				stats.descLocId = Import.String(row, "DescriptionLocId");
				// The tap skill and the whole team have no color.
				Import.TryParseEnum<PowerColor>(row, "PowerColor", ref stats.powerColor, false);
				stats.levelingCostFactor = Import.Float(row, "LevelingCostFactor");
				stats.baseCost = Import.Double(row, "BaseCost");
				stats.abilityUpgrades = ImportAbilityUpgrades(row);
				stats.activationBaseDamage = Import.Double(row, "ActivationBaseDamage");
				stats.activationDamagePerLevel = Import.Double(row, "ActivationDamagePerLevel");
				stats.iconSprites = Import.SpriteAssetList(row, "IconSpriteName").ToArray();
				table.stats[i] = stats;
			}

			return table;
		}

		/// <summary>
		/// The "Hero Settings" asset: a hero type for each hero of the hero table, in its order (the
		/// tap skill and the whole team are no heroes), and a plain white tint for each power color.
		/// </summary>
		public static HeroSettings ImportHeroSettings(HeroStatsTable heroStatsTable)
		{
			HeroSettings settings = CreateTable<HeroSettings>();
			settings.name = HeroSettings.resourceAssetName;
			List<HeroType> heroTypes = new List<HeroType>();
			foreach (HeroStats stats in heroStatsTable.stats)
			{
				if (stats.id == HeroId.TAPSKILL.ToString() || stats.id == HeroId.ALLFIENDS.ToString()) { continue; }
				HeroType heroType = ScriptableObject.CreateInstance<HeroType>();
				heroType.id = stats.id;
				heroType.name = stats.id;
				heroTypes.Add(heroType);
			}
			settings.heroTypes = heroTypes.ToArray();
			settings.powerColors = new Color[Enum.GetValues(typeof(PowerColor)).Length];
			for (int i = 0; i < settings.powerColors.Length; i++)
			{
				settings.powerColors[i] = Color.white;
			}
			return settings;
		}

		/// <summary>
		/// AbilityUpgrade0, AbilityUpgrade1, ... up to the first empty cell; each must name an
		/// ability.
		/// </summary>
		static string[] ImportAbilityUpgrades(IGoogle2uRow row)
		{
			List<string> upgrades = new List<string>();
			string upgrade = row.GetStringData("AbilityUpgrade0");
			while (upgrade != string.Empty)
			{
				// Logs an import error for a name that is no ability.
				Import.ParseEnum<AbilityId>(upgrade);
				upgrades.Add(upgrade);
				upgrade = row.GetStringData("AbilityUpgrade" + upgrades.Count);
			}
			return upgrades.ToArray();
		}
	}
}
