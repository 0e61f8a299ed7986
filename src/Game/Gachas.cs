using System.Collections.Generic;

namespace Game
{
	/// <summary>
	/// Draws and gives the prizes of the gachas of SheetDataIndex.
	/// </summary>
	public static class Gachas
	{
		static GachaPrizeStatsTable PrizeTable
		{
			get { return SheetDataIndex.Instance().gachaPrizeStatsTable; }
		}

		/// <summary>
		/// A prize of the gacha, drawn by the weights among those that can be given now.
		/// </summary>
		public static GachaPrizeId GenerateGachaPrize(GachaId gachaId)
		{
			List<GachaStats.Entry> entries = GetEntries(gachaId.ToString(), null, true);
			float[] weights = new float[entries.Count];
			for (int i = 0; i < weights.Length; i++)
			{
				weights[i] = entries[i].weight;
			}
			return entries[GameMathUtils.RandomWeightedIndex(weights)].prizeId;
		}

		/// <summary>
		/// Every prize of the gacha's tier that can be given now (an artifact that can be upgraded).
		/// </summary>
		public static GachaPrize[] GetAllPossiblePrizes(string gacha, int tier)
		{
			return ToPrizes(GetEntries(gacha, tier, true));
		}

		public static GachaPrize[] GetAllPossiblePrizes(GachaId gachaId)
		{
			return GetAllPossiblePrizes(gachaId.ToString(), 0);
		}

		/// <summary>
		/// Every prize of the gacha, of all tiers.
		/// </summary>
		public static GachaPrize[] GetAllPrizes(GachaId gachaId)
		{
			return ToPrizes(GetEntries(gachaId.ToString(), null, false));
		}

		public static GachaPrize GetGachaPrize(GachaPrizeId id, SaveData saveData)
		{
			return ConvertPrizeStatsToPrize(PrizeTable.GetStats(id), saveData);
		}

		/// <summary>
		/// The prize of the stats, scaled to the stage after a reset now; an artifact prize links
		/// the artifact's preview upgraded by the prize's amount.
		/// </summary>
		public static GachaPrize ConvertPrizeStatsToPrize(GachaPrizeStats stats, SaveData saveData = null)
		{
			if (saveData == null)
			{
				saveData = LocalPlayer.data;
			}
			ArtifactItem artifact = stats.prizeType == PrizeType.Artifact ? saveData.artifacts.GetGachaPrize(stats) : null;
			GachaPrize prize = new GachaPrize(stats, artifact);
			prize.SetStageDefinition(StageDefinition.GetStageAfterReset(saveData));
			return prize;
		}

		public static void GivePrizes(GachaPrize[] prizes, string source, bool save, StageDefinition stage = null)
		{
			foreach (GachaPrize prize in prizes)
			{
				GivePrize(prize, source, false, stage);
			}
			if (save)
			{
				LocalPlayer.data.Save();
			}
		}

		/// <summary>
		/// Gives the prize (scaled to the stage, if one is given), and saves if asked to.
		/// </summary>
		public static void GivePrize(GachaPrize prize, string source, bool save, StageDefinition stage = null, SaveData saveData = null)
		{
			if (saveData == null)
			{
				saveData = LocalPlayer.data;
			}
			if (stage != null)
			{
				prize.SetStageDefinition(stage);
			}
			if (prize.stats.prizeType == PrizeType.Artifact)
			{
				saveData.artifacts.GivePrize(prize);
			}
			else
			{
				PrizeAwarder.Give(prize.prize, saveData, source);
			}
			if (save)
			{
				saveData.Save();
			}
		}

		static List<GachaStats.Entry> GetEntries(string gacha, int? tier, bool onlyPossible)
		{
			var entries = new List<GachaStats.Entry>();
			foreach (GachaStats.Entry entry in SheetDataIndex.Instance().gachaStatsTable.GetStats(gacha).prizes)
			{
				if ((!tier.HasValue || entry.tier == tier.Value) && (!onlyPossible || IsPossible(PrizeTable.GetStats(entry.prizeId))))
				{
					entries.Add(entry);
				}
			}
			return entries;
		}

		static bool IsPossible(GachaPrizeStats stats)
		{
			return stats.prizeType != PrizeType.Artifact || LocalPlayer.data.artifacts.IsPrizeAvailableForGacha(stats.artifactIdString);
		}

		static GachaPrize[] ToPrizes(List<GachaStats.Entry> entries)
		{
			var prizes = new GachaPrize[entries.Count];
			for (int i = 0; i < prizes.Length; i++)
			{
				prizes[i] = GetGachaPrize(entries[i].prizeId, LocalPlayer.data);
			}
			return prizes;
		}
	}
}
