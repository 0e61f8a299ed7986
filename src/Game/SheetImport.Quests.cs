using Google2u;

namespace Game
{
	public static partial class SheetImport
	{
		/// <summary>
		/// One stats entry for each row of the quests sheet, in QuestId order, which is the
		/// sheet's order. The target is a hero for the hero quests and an ability for the ability
		/// quests; other quests have none.
		/// </summary>
		public static QuestStatsTable ImportQuestStatsTable(Google2u.Quests sheet)
		{
			QuestStatsTable table = CreateTable<QuestStatsTable>();
			table.stats = new QuestStats[sheet.Rows.Count];

			for (int i = 0; i < sheet.Rows.Count; i++)
			{
				IGoogle2uRow row = sheet.Rows[i];
				QuestStats stats = new QuestStats();
				Import.TryParseEnum<QuestId>(sheet.rowNames[i], ref stats.id);
				Import.Assert((int)stats.id == i, "Quest '" + stats.id + "' is out of QuestId order!");
				stats.isChained = Import.Boolean(row, "IsChained");
				stats.chainOrder = Import.Int(row, "ChainOrder", 0);
				Import.TryParseEnum<QuestType>(row, "Type", ref stats.type);
				if (stats.type == QuestType.UpgradeHero || stats.type == QuestType.RescueHero)
				{
					Import.TryParseEnum<HeroId>(row, "Target", ref stats.heroTargetId);
				}
				else if (stats.type == QuestType.UseAbility || stats.type == QuestType.UpgradeAbility)
				{
					Import.TryParseEnum<AbilityId>(row, "Target", ref stats.abilityTargetId);
				}
				stats.targetValue = Import.Int(row, "TargetValue", 0);
				Import.TryParseEnum<GachaPrizeId>(row, "RewardGachaPrizeId", ref stats.rewardGachaPrizeId);
				stats.descLocId = Import.String(row, "DescLocId");
				stats.sprite = Import.SpriteAsset(row, "SpriteName");
				table.stats[i] = stats;
			}

			return table;
		}
	}
}
