/*
 * Builds the stage table from any sequence of stage rows, with one StageStats per row in the order
 * given. Each stage gets up to five encounters, a boss, a rescue sorted into a kind, and milestone
 * gacha data.
 */
using System;
using System.Collections.Generic;
using Google2u;

namespace Game
{
	public static partial class SheetImport
	{
		/// <summary>
		/// The stages of the given sheets' rows, in their order (main stage rows and event stage
		/// rows). A rescue id names a hero, an ark power color, or else a gacha.
		/// </summary>
		public static StageStatsTable ImportStageStatsTable(IEnumerable<IGoogle2uRow> rows)
		{
			var stats = new List<StageStats>();
			foreach (IGoogle2uRow row in rows)
			{
				StageStats stage = new StageStats();
				Import.TryParseEnum<ProgressionTrack>(row, "ProgressionTrack", ref stage.track);
				stage.contextName = Import.String(row, "EventType");
				var encounterIds = new List<EncounterId>();
				// Encounter1 to Encounter5 are all tried, and empty or unparsable cells are
				// skipped, so encounterIds holds 0 to 5 ids in column order.
				for (int n = 1; n <= 5; ++n)
				{
					EncounterId encounterId = EncounterId.None;
					if (Import.TryParseEnum<EncounterId>(row, "Encounter" + n, ref encounterId, false))
					{
						encounterIds.Add(encounterId);
					}
				}
				stage.encounterIds = encounterIds.ToArray();
				Import.TryParseEnum<EncounterId>(row, "BossEncounter", ref stage.bossEncounterId, false);
				stage.bossNameLocId = Import.String(row, "BossNameLocId");
				stage.rideThemeId = Import.String(row, "RideThemeId");
				stage.rescueId = Import.String(row, "RescueId");
				PowerColor color = PowerColor.Green;
				// The rescue kind is chosen in this order: an empty cell is None, a power color
				// name such as Green is Skill, a defined HeroId name is Hero, and any other text
				// is a gacha.
				if (stage.rescueId == string.Empty)
				{
					stage.rescueType = StageStats.RescueType.None;
				}
				else if (Import.TryParseEnum<PowerColor>(stage.rescueId, ref color, true))
				{
					stage.rescueType = StageStats.RescueType.Skill;
				}
				else
				{
					stage.rescueType = Enum.IsDefined(typeof(HeroId), stage.rescueId) ? StageStats.RescueType.Hero : StageStats.RescueType.Gacha;
				}
				// Only the exact text TRUE marks a milestone, and the milestone gacha cells are
				// read only then.
				stage.isMilestone = Import.String(row, "IsMilestone") == "TRUE";
				if (stage.isMilestone)
				{
					stage.milestoneGacha = Import.String(row, "MilestoneGacha");
					stage.milestoneGachaTier = Import.Int(row, "MilestoneGachaTier", 0);
				}
				stats.Add(stage);
			}

			StageStatsTable table = CreateTable<StageStatsTable>();
			table.stats = stats.ToArray();
			return table;
		}
	}
}
