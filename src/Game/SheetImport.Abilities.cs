/*
 * Turns the ability sheets into stats tables. One table merges passive and active rows, sorts them
 * by id and checks that each id equals its index, with event rows kept apart as overrides; a
 * second table holds only the passive rows at their ids. Passive rows take their id from the row
 * name and active rows from their BaseAbilityId cell, and ImportActiveAbilityStats serves both the
 * main and event active sheets through its generic type.
 */
using System;
using System.Collections.Generic;
using Google2u;

namespace Game
{
	public static partial class SheetImport
	{
		/// <summary>
		/// The stats of every ability in AbilityId order: the passive abilities sheet's rows and
		/// the main active abilities (which stand between the sheet's own rows and its relic
		/// abilities); the event active abilities are the context overrides, named by their event.
		/// </summary>
		public static AbilityStatsTable ImportAbilityStatsTable(PassiveAbilities passiveSheet, ActiveAbilities activeSheet, EventActiveAbilities eventSheet)
		{
			var stats = new List<AbilityStats>();
			for (int i = 0; i < passiveSheet.Rows.Count; i++)
			{
				IGoogle2uRow row = passiveSheet.Rows[i];
				AbilityStats ability = new AbilityStats();
				// Passive ids come from the row name, so the name must spell an AbilityId value.
				Import.TryParseEnum<AbilityId>(passiveSheet.rowNames[i], ref ability.id);
				Import.TryParseEnum<EffectedParameter>(row, "EffectedParameter", ref ability.effectedParameter);
				// Only passive rows read tier, upgrade exponent, target color and price modifier;
				// active rows read the flags and long descriptions instead.
				ability.abilityType = AbilityType.Passive;
				ability.tier = Import.Int(row, "Tier");
				ability.additiveEffect = Import.Float(row, "AdditiveEffect");
				ability.effectPerExtraAbilityLevel = Import.Float(row, "EffectPerExtraAbilityLevel");
				ability.upgradeExponential = Import.Float(row, "UpgradeExponential");
				ability.extraAbilityParam = Import.Float(row, "ExtraAbilityParam");
				ability.descLocId = Import.String(row, "DescLocId");
				ability.shortDescLocId = Import.String(row, "ShortDescLocId");
				// An empty color cell is an ability for every color.
				ability.hasTargetColor = Import.TryParseEnum<PowerColor>(row, "TargetColor", ref ability.targetColor, false);
				ability.duration = Import.Float(row, "Duration");
				ability.cooldown = Import.Float(row, "Cooldown");
				ability.priceModifier = Import.Double(row, "PriceModifier");
				stats.Add(ability);
			}
			for (int i = 0; i < activeSheet.Rows.Count; i++)
			{
				// Active rows are appended after all passives, so their place comes only from the
				// sort that follows.
				stats.Add(ImportActiveAbilityStats<AbilityStats>(activeSheet.Rows[i]));
			}
			// The sort and the check below require the two sheets together to name each AbilityId
			// once, from 0 up with no gap: a missing or repeated id shifts every later index off
			// its id. For example passives 0, 1, 3 and active 2 sort to 0, 1, 2, 3 and pass.
			stats.Sort((a, b) => a.id.CompareTo(b.id));

			AbilityStatsTable table = CreateTable<AbilityStatsTable>();
			table.stats = stats.ToArray();
			for (int i = 0; i < table.stats.Length; i++)
			{
				Import.Assert((int)table.stats[i].id == i, "Ability '" + table.stats[i].id + "' is out of AbilityId order!");
			}
			table.contextStats = new ContextAbilityOverrideStats[eventSheet.Rows.Count];
			for (int i = 0; i < eventSheet.Rows.Count; i++)
			{
				// Event rows reuse the active reader, so their BaseAbilityId names the main
				// ability they override, while the row name becomes ownId.
				ContextAbilityOverrideStats ability = ImportActiveAbilityStats<ContextAbilityOverrideStats>(eventSheet.Rows[i]);
				ability.ownId = eventSheet.rowNames[i];
				ability.contextName = Import.String(eventSheet.Rows[i], "EventType");
				// The EventType text is kept as contextName and also resolved to the event type.
				ability.eventType = EventSettings.GetTypeByName(ability.contextName);
				table.contextStats[i] = ability;
			}
			return table;
		}

		static T ImportActiveAbilityStats<T>(IGoogle2uRow row) where T : AbilityStats, new()
		{
			// T is AbilityStats for main rows or ContextAbilityOverrideStats for event rows; both
			// read the same columns.
			T ability = new T();
			Import.TryParseEnum<AbilityId>(row, "BaseAbilityId", ref ability.id);
			Import.TryParseEnum<EffectedParameter>(row, "EffectedParameter", ref ability.effectedParameter);
			ability.abilityType = AbilityType.Active;
			ability.isActive = true;
			ability.additiveEffect = Import.Float(row, "AdditiveEffect");
			ability.effectPerExtraAbilityLevel = Import.Float(row, "EffectPerExtraAbilityLevel");
			ability.extraAbilityParam = Import.Float(row, "ExtraAbilityParam");
			ability.descLocId = Import.String(row, "DescLocId");
			ability.shortDescLocId = Import.String(row, "ShortDescLocId");
			ability.effectDescLocId = Import.String(row, "EffectDescLocId");
			ability.longDescLocId = Import.String(row, "LongDescLocId");
			ability.isAdditive = Import.Boolean(row, "IsAdditive");
			ability.canDurationChange = Import.Boolean(row, "CanDurationChange");
			ability.hasPreActivation = Import.Boolean(row, "HasPreActivation");
			ability.isEffectOnDuration = Import.Boolean(row, "IsEffectOnDuration");
			ability.duration = Import.Float(row, "Duration");
			ability.cooldown = Import.Float(row, "Cooldown");
			ability.fullCooldownShortcutPrice = Import.Int(row, "FullCooldownShortcutPrice", 0);
			ability.minCooldownShortcutPrice = Import.Int(row, "MinCooldownShortcutPrice", 0);
			return ability;
		}

		/// <summary>
		/// One stats entry for each row of the passive abilities sheet, at its AbilityId; the
		/// active abilities' places stay empty.
		/// </summary>
		public static PassiveAbilityStatsTable ImportPassiveAbilityStatsTable(PassiveAbilities sheet)
		{
			PassiveAbilityStatsTable table = CreateTable<PassiveAbilityStatsTable>();
			// The array is sized to every AbilityId, so active abilities' slots stay null and each
			// row is placed by its id, not its row index; two rows with the same id leave only the
			// later one.
			table.stats = new PassiveAbilityStats[Enum.GetValues(typeof(AbilityId)).Length];

			for (int i = 0; i < sheet.Rows.Count; i++)
			{
				IGoogle2uRow row = sheet.Rows[i];
				PassiveAbilityStats stats = new PassiveAbilityStats();
				Import.TryParseEnum<AbilityId>(sheet.rowNames[i], ref stats.id);
				Import.TryParseEnum<EffectedParameter>(row, "EffectedParameter", ref stats.effectedParameter);
				stats.tier = Import.Int(row, "Tier");
				stats.additiveEffect = Import.Float(row, "AdditiveEffect");
				stats.effectPerExtraAbilityLevel = Import.Float(row, "EffectPerExtraAbilityLevel");
				stats.upgradeExponential = Import.Float(row, "UpgradeExponential");
				stats.extraAbilityParam = Import.Float(row, "ExtraAbilityParam");
				stats.descLocId = Import.String(row, "DescLocId");
				stats.shortDescLocId = Import.String(row, "ShortDescLocId");
				stats.hasTargetColor = Import.TryParseEnum<PowerColor>(row, "TargetColor", ref stats.targetColor, false);
				stats.duration = Import.Float(row, "Duration");
				stats.cooldown = Import.Float(row, "Cooldown");
				stats.priceModifier = Import.Double(row, "PriceModifier");
				table.stats[(int)stats.id] = stats;
			}

			return table;
		}
	}
}
