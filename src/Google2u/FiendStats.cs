using UnityEngine;
using System.Collections.Generic;

namespace Google2u
{
	/// <summary>
	/// The fiend stats sheet: one FiendStatsRow for each hero, the tap skill and the whole team.
	/// Rows are indexed by the int value of rowIds, so rowIds, rowNames and the Add order below
	/// must stay in the same order.
	/// </summary>
	public sealed class FiendStats :IGoogle2uDB {
		public enum rowIds{
			TEMPER,
			TAPSKILL,
			ALLFIENDS,
			}
		public string[] rowNames = {"TEMPER","TAPSKILL","ALLFIENDS"}
		;
		public List<FiendStatsRow> Rows = new List<FiendStatsRow>();

		private FiendStats() {
			Rows.Add(new FiendStatsRow("TEMPER","ID_HERO_NAME_TEMPER","ID_HERO_DESC_TEMPER","Green","1.07","5","Empty","SingleDamageSmallBonus","SingleDamageMediumBonus","HeroEvolution","SingleDamagex7Bonus","","","","","","","","","","","","","","","","","","","","","","","","","","","4","2","Temper","Temper2","","",""));
			Rows.Add(new FiendStatsRow("TAPSKILL","ID_HERO_NAME_TAPSKILL","ID_HERO_DESC_TAPSKILL","","1.07","5","Empty","SingleDamageSmallBonus","SingleDamageMediumBonus","SingleDamagex7Bonus","SingleDamagex10Bonus","","","","","","","","","","","","","","","","","","","","","","","","","","","1","0","TapSkill","","","",""));
			Rows.Add(new FiendStatsRow("ALLFIENDS","ID_HERO_NAME_ALLFIENDS","ID_HERO_DESC_ALLFIENDS","","1","0","Empty","AllDamageSmallBonus","AllDamageMediumBonus","AllDamageLargeBonus","","","","","","","","","","","","","","","","","","","","","","","","","","","","0","0","AllFiends","","","",""));
		}

		/// <summary>
		/// The static constructor keeps the instance from being built before Instance is first
		/// read. The runtime builds it once, even across threads.
		/// </summary>
		class NestedFiendStats{
			static NestedFiendStats() {}
			internal static readonly FiendStats instance = new FiendStats();
		}

		public static FiendStats Instance {
			get{
				return NestedFiendStats.instance
				;
			}
		}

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
		public FiendStatsRow GetRow(rowIds in_RowID)
		{
			FiendStatsRow ___Row = null;
			try{
				___Row = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException e){
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return ___Row;

		}
	}

}
