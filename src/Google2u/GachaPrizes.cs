/*
 * Maps each gacha prize name to a row describing what it grants: a prize type, an amount, a
 * modifier, and an item or artifact id where the type needs one. Rows sit in rowIds order in a
 * lazily created, shared instance. GetGenRow resolves a name through the enum to that position.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Google2u
{
	/// <summary>
	/// The prizes that gachas give, in GachaPrizeId order: gems (an amount of the Gem item), days' worth
	/// of mites (TimeMites), mites scaled to the stage (Mites with a modifier), or upgrades of an artifact.
	/// </summary>
	[System.Serializable]
	public class GachaPrizesRow : IGoogle2uRow{
		/// <summary>
		/// Takes one of four values in this table: Items, TimeMites, Mites or Artifact.
		/// </summary>
		public string _PrizeType;
		public string _Amount;
		/// <summary>
		/// This is 0 in every row except BossDefeatMites, which has 1.
		/// </summary>
		public string _Modifier;
		/// <summary>
		/// Set to Gem only on Items rows and empty elsewhere. ArtifactId is filled only on Artifact
		/// rows, where it equals the row's own name.
		/// </summary>
		public string _ItemId;
		public string _ArtifactId;
		public GachaPrizesRow(string __Id, string __PrizeType, string __Amount, string __Modifier, string __ItemId, string __ArtifactId){
			_PrizeType = __PrizeType.Trim();
			_Amount = __Amount.Trim();
			_Modifier = __Modifier.Trim();
			_ItemId = __ItemId.Trim();
			_ArtifactId = __ArtifactId.Trim();
		}
		public string GetStringData(string colID){
			string item = string.Empty;
			switch(colID){
				case "PrizeType":
					item = _PrizeType;
					break;
				case "Amount":
					item = _Amount;
					break;
				case "Modifier":
					item = _Modifier;
					break;
				case "ItemId":
					item = _ItemId;
					break;
				case "ArtifactId":
					item = _ArtifactId;
					break;
			}
			return item;
		}
		public override string ToString() {
			string item = string.Empty;
			item += "{PrizeType : " + _PrizeType + "} ";
			item += "{Amount : " + _Amount + "} ";
			item += "{Modifier : " + _Modifier + "} ";
			item += "{ItemId : " + _ItemId + "} ";
			item += "{ArtifactId : " + _ArtifactId + "} ";
			return item;
		}
	}

	public sealed class GachaPrizes :IGoogle2uDB {
		public enum rowIds{
			QuestRewardGemsVS,
			QuestRewardGemsS,
			QuestRewardGemsM,
			QuestRewardGemsL,
			Gems50,
			Gems100,
			Gems250,
			Gems500,
			MitesOneDay,
			MitesThreeDays,
			MitesSevenDays,
			BossDefeatMites,
			SlugsInSpaceWhip,
			TheHillsHaveIceSlinger,
			}
		/// <summary>
		/// Every PrizeId used in the Gachas table is one of these names. Renaming one here makes
		/// GetGenRow on that PrizeId log an error and return null.
		/// </summary>
		public string[] rowNames = {"QuestRewardGemsVS","QuestRewardGemsS","QuestRewardGemsM","QuestRewardGemsL","Gems50","Gems100","Gems250","Gems500","MitesOneDay","MitesThreeDays","MitesSevenDays","BossDefeatMites","SlugsInSpaceWhip","TheHillsHaveIceSlinger"}
		;
		public List<GachaPrizesRow> Rows = new List<GachaPrizesRow>();

		private GachaPrizes() {
			Rows.Add(new GachaPrizesRow("QuestRewardGemsVS","Items","5","0","Gem",""));
			Rows.Add(new GachaPrizesRow("QuestRewardGemsS","Items","10","0","Gem",""));
			Rows.Add(new GachaPrizesRow("QuestRewardGemsM","Items","20","0","Gem",""));
			Rows.Add(new GachaPrizesRow("QuestRewardGemsL","Items","40","0","Gem",""));
			Rows.Add(new GachaPrizesRow("Gems50","Items","50","0","Gem",""));
			Rows.Add(new GachaPrizesRow("Gems100","Items","100","0","Gem",""));
			Rows.Add(new GachaPrizesRow("Gems250","Items","250","0","Gem",""));
			Rows.Add(new GachaPrizesRow("Gems500","Items","500","0","Gem",""));
			// The TimeMites rows leave both ids empty and differ only in Amount: 1, 3 and 7.
			Rows.Add(new GachaPrizesRow("MitesOneDay","TimeMites","1","0","",""));
			Rows.Add(new GachaPrizesRow("MitesThreeDays","TimeMites","3","0","",""));
			Rows.Add(new GachaPrizesRow("MitesSevenDays","TimeMites","7","0","",""));
			Rows.Add(new GachaPrizesRow("BossDefeatMites","Mites","1","1","",""));
			Rows.Add(new GachaPrizesRow("SlugsInSpaceWhip","Artifact","1","0","","SlugsInSpaceWhip"));
			Rows.Add(new GachaPrizesRow("TheHillsHaveIceSlinger","Artifact","1","0","","TheHillsHaveIceSlinger"));
		}

		class NestedGachaPrizes{
			static NestedGachaPrizes() {}
			internal static readonly GachaPrizes instance = new GachaPrizes();
		}

		public static GachaPrizes Instance {
			get{
				return NestedGachaPrizes.instance
				;
			}
		}

		/// <summary>
		/// Resolves a name by exact, case-sensitive match, so "Gems250" returns Rows[6]. Failures
		/// are logged and return null.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow ___Row = null;
			try{
				___Row = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(System.ArgumentException){
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return ___Row;

		}
	}

}
