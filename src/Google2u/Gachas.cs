/*
 * Lists every gacha's prizes as rows of gacha name, tier, prize id and weight, built once in a
 * lazily created, shared instance. The rows of one gacha sit together and their tiers run upward
 * from 0, so a gacha and a tier together select a set of prize rows. Each PrizeId names a row in
 * the GachaPrizes table. GetGenRow resolves a row name through rowIds to its position in Rows, so
 * the enum, rowNames and the Add calls must keep one order.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Google2u
{
	/// <summary>
	/// The prizes of the gachas, one row each, grouped by gacha: the gachas of GachaId, the event
	/// milestones' gachas and the rescue gacha of the event stages. A gacha of tiers (the bundles'
	/// GachaTier, the milestones' MilestoneGachaTier) gives the prizes of one tier.
	/// </summary>
	[System.Serializable]
	public class GachasRow : IGoogle2uRow{
		/// <summary>
		/// Groups rows: every row with the same text here belongs to one gacha. A row's name is
		/// this text plus a running number starting at 1.
		/// </summary>
		public string _Gacha;
		/// <summary>
		/// A non-negative integer stored as text. The BFF event gachas, GroundhogBundle and
		/// BossDefeatGacha use only tier 0, while the deepest bundle gacha reaches tier 8.
		/// </summary>
		public string _Tier;
		/// <summary>
		/// Must match a rowIds name in GachaPrizes exactly, letter case included, because that
		/// table resolves names with a case-sensitive Enum.Parse.
		/// </summary>
		public string _PrizeId;
		/// <summary>
		/// Every row has weight 1, so within a gacha and tier the weights are equal. For example,
		/// BFFEventRewardGachaM's two rows carry 1 each, out of a total of 2.
		/// </summary>
		public string _Weight;
		/// <summary>
		/// Trims all four values, so a literal written with stray spaces still stores the bare
		/// name.
		/// </summary>
		public GachasRow(string __Id, string __Gacha, string __Tier, string __PrizeId, string __Weight){
			_Gacha = __Gacha.Trim();
			_Tier = __Tier.Trim();
			_PrizeId = __PrizeId.Trim();
			_Weight = __Weight.Trim();
		}
		/// <summary>
		/// Returns the stored text for an exact column name and an empty string for any other, so a
		/// mistyped column reads like an empty cell.
		/// </summary>
		public string GetStringData(string colID){
			string item = string.Empty;
			switch(colID){
				case "Gacha":
					item = _Gacha;
					break;
				case "Tier":
					item = _Tier;
					break;
				case "PrizeId":
					item = _PrizeId;
					break;
				case "Weight":
					item = _Weight;
					break;
			}
			return item;
		}
		/// <summary>
		/// Builds {Column : value} pairs in field order, each followed by a space.
		/// </summary>
		public override string ToString() {
			string item = string.Empty;
			item += "{Gacha : " + _Gacha + "} ";
			item += "{Tier : " + _Tier + "} ";
			item += "{PrizeId : " + _PrizeId + "} ";
			item += "{Weight : " + _Weight + "} ";
			return item;
		}
	}

	public sealed class Gachas :IGoogle2uDB {
		/// <summary>
		/// Row order, and so each name's index, follows the Add calls below: BFFEventRewardGachaVE1
		/// is 0, StarterBundle1 is 10 and BossDefeatGacha1 is 77.
		/// </summary>
		public enum rowIds{
			BFFEventRewardGachaVE1,
			BFFEventRewardGachaE1,
			BFFEventRewardGachaM1,
			BFFEventRewardGachaM2,
			BFFEventRewardGachaT1,
			BFFEventRewardGachaH1,
			BFFEventRewardGachaH2,
			BFFEventRewardGachaVH1,
			BFFEventRewardGachaI1,
			BFFEventRewardGachaI2,
			StarterBundle1,
			StarterBundle2,
			StarterBundle3,
			StarterBundle4,
			StarterBundle5,
			StarterBundle6,
			BasicBundles1,
			BasicBundles2,
			BasicBundles3,
			BasicBundles4,
			BasicBundles5,
			BasicBundles6,
			BasicBundles7,
			BasicBundles8,
			BasicBundles9,
			BasicBundles10,
			BasicBundles11,
			BasicBundles12,
			BasicBundles13,
			BasicBundles14,
			BlackFridayCyberMondayBundles1,
			BlackFridayCyberMondayBundles2,
			BlackFridayCyberMondayBundles3,
			BlackFridayCyberMondayBundles4,
			EventArtifactBundleSlugsInSpace1,
			EventArtifactBundleSlugsInSpace2,
			EventArtifactBundleSlugsInSpace3,
			EventArtifactBundleSlugsInSpace4,
			EventArtifactBundleSlugsInSpace5,
			EventArtifactBundleTheHillsHaveIce1,
			EventArtifactBundleTheHillsHaveIce2,
			EventArtifactBundleTheHillsHaveIce3,
			EventArtifactBundleTheHillsHaveIce4,
			EventArtifactBundleTheHillsHaveIce5,
			NewYearBundles1,
			NewYearBundles2,
			NewYearBundles3,
			NewYearBundles4,
			BundlesFeb20171,
			BundlesFeb20172,
			BundlesFeb20173,
			BundlesFeb20174,
			BundlesFeb20175,
			BundlesFeb20176,
			BundlesFeb20177,
			BundlesFeb20178,
			BundlesFeb20179,
			BundlesFeb201710,
			BundlesFeb201711,
			BundlesFeb201712,
			BundlesFeb201713,
			BundlesFeb201714,
			BundlesFeb201715,
			BundlesFeb201716,
			BundlesFeb201717,
			BundlesFeb201718,
			GroundhogBundle1,
			GroundhogBundle2,
			EventMilestonesSlugsInSpace1,
			EventMilestonesSlugsInSpace2,
			EventMilestonesSlugsInSpace3,
			EventMilestonesSlugsInSpace4,
			EventMilestonesTheHillsHaveIce1,
			EventMilestonesTheHillsHaveIce2,
			EventMilestonesTheHillsHaveIce3,
			EventMilestonesTheHillsHaveIce4,
			EventMilestonesTheHillsHaveIce5,
			BossDefeatGacha1,
			}
		/// <summary>
		/// Same names and order as rowIds; lookups parse the enum rather than read this array.
		/// </summary>
		public string[] rowNames = {"BFFEventRewardGachaVE1","BFFEventRewardGachaE1","BFFEventRewardGachaM1","BFFEventRewardGachaM2","BFFEventRewardGachaT1","BFFEventRewardGachaH1","BFFEventRewardGachaH2","BFFEventRewardGachaVH1","BFFEventRewardGachaI1","BFFEventRewardGachaI2","StarterBundle1","StarterBundle2","StarterBundle3","StarterBundle4","StarterBundle5","StarterBundle6","BasicBundles1","BasicBundles2","BasicBundles3","BasicBundles4","BasicBundles5","BasicBundles6","BasicBundles7","BasicBundles8","BasicBundles9","BasicBundles10","BasicBundles11","BasicBundles12","BasicBundles13","BasicBundles14","BlackFridayCyberMondayBundles1","BlackFridayCyberMondayBundles2","BlackFridayCyberMondayBundles3","BlackFridayCyberMondayBundles4","EventArtifactBundleSlugsInSpace1","EventArtifactBundleSlugsInSpace2","EventArtifactBundleSlugsInSpace3","EventArtifactBundleSlugsInSpace4","EventArtifactBundleSlugsInSpace5","EventArtifactBundleTheHillsHaveIce1","EventArtifactBundleTheHillsHaveIce2","EventArtifactBundleTheHillsHaveIce3","EventArtifactBundleTheHillsHaveIce4","EventArtifactBundleTheHillsHaveIce5","NewYearBundles1","NewYearBundles2","NewYearBundles3","NewYearBundles4","BundlesFeb20171","BundlesFeb20172","BundlesFeb20173","BundlesFeb20174","BundlesFeb20175","BundlesFeb20176","BundlesFeb20177","BundlesFeb20178","BundlesFeb20179","BundlesFeb201710","BundlesFeb201711","BundlesFeb201712","BundlesFeb201713","BundlesFeb201714","BundlesFeb201715","BundlesFeb201716","BundlesFeb201717","BundlesFeb201718","GroundhogBundle1","GroundhogBundle2","EventMilestonesSlugsInSpace1","EventMilestonesSlugsInSpace2","EventMilestonesSlugsInSpace3","EventMilestonesSlugsInSpace4","EventMilestonesTheHillsHaveIce1","EventMilestonesTheHillsHaveIce2","EventMilestonesTheHillsHaveIce3","EventMilestonesTheHillsHaveIce4","EventMilestonesTheHillsHaveIce5","BossDefeatGacha1"}
		;
		/// <summary>
		/// Shared through Instance and read by position, so changing its contents at run time
		/// shifts the row GetGenRow returns for every later name.
		/// </summary>
		public List<GachasRow> Rows = new List<GachasRow>();

		private Gachas() {
			Rows.Add(new GachasRow("BFFEventRewardGachaVE1","BFFEventRewardGachaVE","0","Gems50","1"));
			Rows.Add(new GachasRow("BFFEventRewardGachaE1","BFFEventRewardGachaE","0","Gems100","1"));
			Rows.Add(new GachasRow("BFFEventRewardGachaM1","BFFEventRewardGachaM","0","Gems100","1"));
			Rows.Add(new GachasRow("BFFEventRewardGachaM2","BFFEventRewardGachaM","0","MitesOneDay","1"));
			Rows.Add(new GachasRow("BFFEventRewardGachaT1","BFFEventRewardGachaT","0","Gems250","1"));
			Rows.Add(new GachasRow("BFFEventRewardGachaH1","BFFEventRewardGachaH","0","Gems250","1"));
			Rows.Add(new GachasRow("BFFEventRewardGachaH2","BFFEventRewardGachaH","0","MitesOneDay","1"));
			Rows.Add(new GachasRow("BFFEventRewardGachaVH1","BFFEventRewardGachaVH","0","Gems500","1"));
			Rows.Add(new GachasRow("BFFEventRewardGachaI1","BFFEventRewardGachaI","0","Gems500","1"));
			Rows.Add(new GachasRow("BFFEventRewardGachaI2","BFFEventRewardGachaI","0","MitesThreeDays","1"));
			// In bundle gachas with two rows per tier, each tier pairs gems with mites, so row
			// number n sits in tier (n-1)/2 with integer division. StarterBundle5, for example, is
			// in tier 2.
			Rows.Add(new GachasRow("StarterBundle1","StarterBundle","0","Gems100","1"));
			Rows.Add(new GachasRow("StarterBundle2","StarterBundle","0","MitesOneDay","1"));
			Rows.Add(new GachasRow("StarterBundle3","StarterBundle","1","Gems100","1"));
			Rows.Add(new GachasRow("StarterBundle4","StarterBundle","1","MitesOneDay","1"));
			Rows.Add(new GachasRow("StarterBundle5","StarterBundle","2","Gems250","1"));
			Rows.Add(new GachasRow("StarterBundle6","StarterBundle","2","MitesThreeDays","1"));
			// BasicBundles has seven tiers, 0 to 6. The gems prizes go 100, 100, 100, 250, 250,
			// 500, 500, while the mites prize varies between one, three and seven days.
			Rows.Add(new GachasRow("BasicBundles1","BasicBundles","0","Gems100","1"));
			Rows.Add(new GachasRow("BasicBundles2","BasicBundles","0","MitesThreeDays","1"));
			Rows.Add(new GachasRow("BasicBundles3","BasicBundles","1","Gems100","1"));
			Rows.Add(new GachasRow("BasicBundles4","BasicBundles","1","MitesThreeDays","1"));
			Rows.Add(new GachasRow("BasicBundles5","BasicBundles","2","Gems100","1"));
			Rows.Add(new GachasRow("BasicBundles6","BasicBundles","2","MitesOneDay","1"));
			Rows.Add(new GachasRow("BasicBundles7","BasicBundles","3","Gems250","1"));
			Rows.Add(new GachasRow("BasicBundles8","BasicBundles","3","MitesOneDay","1"));
			Rows.Add(new GachasRow("BasicBundles9","BasicBundles","4","Gems250","1"));
			Rows.Add(new GachasRow("BasicBundles10","BasicBundles","4","MitesSevenDays","1"));
			Rows.Add(new GachasRow("BasicBundles11","BasicBundles","5","Gems500","1"));
			Rows.Add(new GachasRow("BasicBundles12","BasicBundles","5","MitesThreeDays","1"));
			Rows.Add(new GachasRow("BasicBundles13","BasicBundles","6","Gems500","1"));
			Rows.Add(new GachasRow("BasicBundles14","BasicBundles","6","MitesSevenDays","1"));
			// Here each tier holds a single gems prize, so row number and tier differ by one:
			// BlackFridayCyberMondayBundles3 is tier 2.
			Rows.Add(new GachasRow("BlackFridayCyberMondayBundles1","BlackFridayCyberMondayBundles","0","Gems100","1"));
			Rows.Add(new GachasRow("BlackFridayCyberMondayBundles2","BlackFridayCyberMondayBundles","1","Gems500","1"));
			Rows.Add(new GachasRow("BlackFridayCyberMondayBundles3","BlackFridayCyberMondayBundles","2","Gems100","1"));
			Rows.Add(new GachasRow("BlackFridayCyberMondayBundles4","BlackFridayCyberMondayBundles","3","Gems500","1"));
			// Each of the five tiers of an artifact bundle gives the same artifact prize, so the
			// rows differ only in tier. The TheHillsHaveIce bundle below follows the same layout.
			Rows.Add(new GachasRow("EventArtifactBundleSlugsInSpace1","EventArtifactBundleSlugsInSpace","0","SlugsInSpaceWhip","1"));
			Rows.Add(new GachasRow("EventArtifactBundleSlugsInSpace2","EventArtifactBundleSlugsInSpace","1","SlugsInSpaceWhip","1"));
			Rows.Add(new GachasRow("EventArtifactBundleSlugsInSpace3","EventArtifactBundleSlugsInSpace","2","SlugsInSpaceWhip","1"));
			Rows.Add(new GachasRow("EventArtifactBundleSlugsInSpace4","EventArtifactBundleSlugsInSpace","3","SlugsInSpaceWhip","1"));
			Rows.Add(new GachasRow("EventArtifactBundleSlugsInSpace5","EventArtifactBundleSlugsInSpace","4","SlugsInSpaceWhip","1"));
			Rows.Add(new GachasRow("EventArtifactBundleTheHillsHaveIce1","EventArtifactBundleTheHillsHaveIce","0","TheHillsHaveIceSlinger","1"));
			Rows.Add(new GachasRow("EventArtifactBundleTheHillsHaveIce2","EventArtifactBundleTheHillsHaveIce","1","TheHillsHaveIceSlinger","1"));
			Rows.Add(new GachasRow("EventArtifactBundleTheHillsHaveIce3","EventArtifactBundleTheHillsHaveIce","2","TheHillsHaveIceSlinger","1"));
			Rows.Add(new GachasRow("EventArtifactBundleTheHillsHaveIce4","EventArtifactBundleTheHillsHaveIce","3","TheHillsHaveIceSlinger","1"));
			Rows.Add(new GachasRow("EventArtifactBundleTheHillsHaveIce5","EventArtifactBundleTheHillsHaveIce","4","TheHillsHaveIceSlinger","1"));
			Rows.Add(new GachasRow("NewYearBundles1","NewYearBundles","0","Gems100","1"));
			Rows.Add(new GachasRow("NewYearBundles2","NewYearBundles","0","MitesOneDay","1"));
			Rows.Add(new GachasRow("NewYearBundles3","NewYearBundles","1","Gems250","1"));
			Rows.Add(new GachasRow("NewYearBundles4","NewYearBundles","1","MitesOneDay","1"));
			// This gacha runs nine tiers, 0 to 8, with MitesOneDay in every tier. Its gems rise to
			// Gems500 at tier 5, drop back to Gems50 at tiers 6 and 7, and end at Gems100 in tier
			// 8.
			Rows.Add(new GachasRow("BundlesFeb20171","BundlesFeb2017","0","Gems50","1"));
			Rows.Add(new GachasRow("BundlesFeb20172","BundlesFeb2017","0","MitesOneDay","1"));
			Rows.Add(new GachasRow("BundlesFeb20173","BundlesFeb2017","1","Gems100","1"));
			Rows.Add(new GachasRow("BundlesFeb20174","BundlesFeb2017","1","MitesOneDay","1"));
			Rows.Add(new GachasRow("BundlesFeb20175","BundlesFeb2017","2","Gems100","1"));
			Rows.Add(new GachasRow("BundlesFeb20176","BundlesFeb2017","2","MitesOneDay","1"));
			Rows.Add(new GachasRow("BundlesFeb20177","BundlesFeb2017","3","Gems250","1"));
			Rows.Add(new GachasRow("BundlesFeb20178","BundlesFeb2017","3","MitesOneDay","1"));
			Rows.Add(new GachasRow("BundlesFeb20179","BundlesFeb2017","4","Gems250","1"));
			Rows.Add(new GachasRow("BundlesFeb201710","BundlesFeb2017","4","MitesOneDay","1"));
			Rows.Add(new GachasRow("BundlesFeb201711","BundlesFeb2017","5","Gems500","1"));
			Rows.Add(new GachasRow("BundlesFeb201712","BundlesFeb2017","5","MitesOneDay","1"));
			Rows.Add(new GachasRow("BundlesFeb201713","BundlesFeb2017","6","Gems50","1"));
			Rows.Add(new GachasRow("BundlesFeb201714","BundlesFeb2017","6","MitesOneDay","1"));
			Rows.Add(new GachasRow("BundlesFeb201715","BundlesFeb2017","7","Gems50","1"));
			Rows.Add(new GachasRow("BundlesFeb201716","BundlesFeb2017","7","MitesOneDay","1"));
			Rows.Add(new GachasRow("BundlesFeb201717","BundlesFeb2017","8","Gems100","1"));
			Rows.Add(new GachasRow("BundlesFeb201718","BundlesFeb2017","8","MitesOneDay","1"));
			Rows.Add(new GachasRow("GroundhogBundle1","GroundhogBundle","0","Gems50","1"));
			Rows.Add(new GachasRow("GroundhogBundle2","GroundhogBundle","0","MitesOneDay","1"));
			// Milestone gachas give one gems prize per tier, rising with the tier. SlugsInSpace
			// stops at tier 3, while TheHillsHaveIce has a tier 4 that repeats Gems500.
			Rows.Add(new GachasRow("EventMilestonesSlugsInSpace1","EventMilestonesSlugsInSpace","0","Gems50","1"));
			Rows.Add(new GachasRow("EventMilestonesSlugsInSpace2","EventMilestonesSlugsInSpace","1","Gems100","1"));
			Rows.Add(new GachasRow("EventMilestonesSlugsInSpace3","EventMilestonesSlugsInSpace","2","Gems250","1"));
			Rows.Add(new GachasRow("EventMilestonesSlugsInSpace4","EventMilestonesSlugsInSpace","3","Gems500","1"));
			Rows.Add(new GachasRow("EventMilestonesTheHillsHaveIce1","EventMilestonesTheHillsHaveIce","0","Gems50","1"));
			Rows.Add(new GachasRow("EventMilestonesTheHillsHaveIce2","EventMilestonesTheHillsHaveIce","1","Gems100","1"));
			Rows.Add(new GachasRow("EventMilestonesTheHillsHaveIce3","EventMilestonesTheHillsHaveIce","2","Gems250","1"));
			Rows.Add(new GachasRow("EventMilestonesTheHillsHaveIce4","EventMilestonesTheHillsHaveIce","3","Gems500","1"));
			Rows.Add(new GachasRow("EventMilestonesTheHillsHaveIce5","EventMilestonesTheHillsHaveIce","4","Gems500","1"));
			// BossDefeatGacha's only row points at BossDefeatMites, the one GachaPrizes row with a
			// modifier of 1.
			Rows.Add(new GachasRow("BossDefeatGacha1","BossDefeatGacha","0","BossDefeatMites","1"));
		}

		/// <summary>
		/// Holder whose explicit static constructor delays building the instance until Instance is
		/// first read, and lets the runtime build it exactly once.
		/// </summary>
		class NestedGachas{
			static NestedGachas() {}
			internal static readonly Gachas instance = new Gachas();
		}

		public static Gachas Instance {
			get{
				return NestedGachas.instance
				;
			}
		}

		/// <summary>
		/// Looks up a row by exact, case-sensitive name, so "BasicBundles13" parses to 28 and
		/// returns the tier 6 Gems500 row. Unknown or null names, and numeric text past index 77,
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
			// A null here always follows a logged error, so a caller can treat it as a missing
			// row.
			return ___Row;

		}
	}

}
