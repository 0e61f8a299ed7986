/*
 * Defines a lazily created, shared table of per-fiend stats whose rows are built once from string
 * literals and stored in Rows in rowIds order. GetGenRow looks a row up by name through
 * Enum.Parse, while GetRow takes a rowIds value and indexes Rows directly. Both depend on the
 * position of each Add call. Each row is a long run of string cells, most of them empty, and
 * numbers stay text until a caller parses them.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Google2u
{
	/// <summary>
	/// The fiend stats sheet: one FiendStatsRow for each hero, the tap skill and the whole team.
	/// The heroes are those that the quests and the stages name, in the order of the quests, each
	/// colour of the slots in turn, each costing ten times the one before.
	/// Rows are indexed by the int value of rowIds, so rowIds, rowNames and the Add order below
	/// must stay in the same order.
	/// </summary>
	public sealed class FiendStats :IGoogle2uDB {
		/// <summary>
		/// The twenty hero names come first, then TAPSKILL at 20 and ALLFIENDS at 21. The hero
		/// order here is also the cost order, from TEMPER at 5 to NOG at 5E+19.
		/// </summary>
		public enum rowIds{
			TEMPER,
			BRITTLE,
			KWINCY,
			BOB,
			HOWIE,
			GENE,
			WHISPER,
			TANTRUM,
			JOJO,
			EDWARD,
			LAPOLEON,
			DENNIS,
			VEGA,
			GORDON,
			BUGGLES,
			KARMA,
			BO,
			NEWT,
			MOOSE,
			NOG,
			TAPSKILL,
			ALLFIENDS,
			}
		/// <summary>
		/// Must list the same names in the same order as rowIds; lookups go through the enum, not
		/// this array.
		/// </summary>
		public string[] rowNames = {"TEMPER","BRITTLE","KWINCY","BOB","HOWIE","GENE","WHISPER","TANTRUM","JOJO","EDWARD","LAPOLEON","DENNIS","VEGA","GORDON","BUGGLES","KARMA","BO","NEWT","MOOSE","NOG","TAPSKILL","ALLFIENDS"}
		;
		/// <summary>
		/// Shared through Instance and read by position, so removing or reordering rows at run time
		/// shifts what both lookup methods return.
		/// </summary>
		public List<FiendStatsRow> Rows = new List<FiendStatsRow>();

		/// <summary>
		/// Hero rows share one shape: localisation ids built from the name, then a colour cycling
		/// Green, Purple, Yellow, Red, Blue, then 1.07 and a cost. After that comes the upgrade
		/// list Empty, SingleDamageSmallBonus, SingleDamageMediumBonus, HeroEvolution,
		/// SingleDamagex7Bonus, then empty cells, two numbers, and two sprite names, the second
		/// being the first with 2 appended.
		/// </summary>
		private FiendStats() {
			// The two numbers after the empty cells grow sevenfold per hero: TEMPER 4 and 2,
			// BRITTLE 28 and 14, KWINCY 196 and 98. Up to WHISPER, the second is exactly half the
			// first.
			Rows.Add(new FiendStatsRow("TEMPER","ID_HERO_NAME_TEMPER","ID_HERO_DESC_TEMPER","Green","1.07","5","Empty","SingleDamageSmallBonus","SingleDamageMediumBonus","HeroEvolution","SingleDamagex7Bonus","","","","","","","","","","","","","","","","","","","","","","","","","","","4","2","Temper","Temper2","","",""));
			Rows.Add(new FiendStatsRow("BRITTLE","ID_HERO_NAME_BRITTLE","ID_HERO_DESC_BRITTLE","Purple","1.07","50","Empty","SingleDamageSmallBonus","SingleDamageMediumBonus","HeroEvolution","SingleDamagex7Bonus","","","","","","","","","","","","","","","","","","","","","","","","","","","28","14","Brittle","Brittle2","","",""));
			Rows.Add(new FiendStatsRow("KWINCY","ID_HERO_NAME_KWINCY","ID_HERO_DESC_KWINCY","Yellow","1.07","500","Empty","SingleDamageSmallBonus","SingleDamageMediumBonus","HeroEvolution","SingleDamagex7Bonus","","","","","","","","","","","","","","","","","","","","","","","","","","","196","98","Kwincy","Kwincy2","","",""));
			Rows.Add(new FiendStatsRow("BOB","ID_HERO_NAME_BOB","ID_HERO_DESC_BOB","Red","1.07","5000","Empty","SingleDamageSmallBonus","SingleDamageMediumBonus","HeroEvolution","SingleDamagex7Bonus","","","","","","","","","","","","","","","","","","","","","","","","","","","1372","686","Bob","Bob2","","",""));
			Rows.Add(new FiendStatsRow("HOWIE","ID_HERO_NAME_HOWIE","ID_HERO_DESC_HOWIE","Blue","1.07","50000","Empty","SingleDamageSmallBonus","SingleDamageMediumBonus","HeroEvolution","SingleDamagex7Bonus","","","","","","","","","","","","","","","","","","","","","","","","","","","9604","4802","Howie","Howie2","","",""));
			Rows.Add(new FiendStatsRow("GENE","ID_HERO_NAME_GENE","ID_HERO_DESC_GENE","Green","1.07","500000","Empty","SingleDamageSmallBonus","SingleDamageMediumBonus","HeroEvolution","SingleDamagex7Bonus","","","","","","","","","","","","","","","","","","","","","","","","","","","67228","33614","Gene","Gene2","","",""));
			// From WHISPER on, the cost is written in exponent notation (5E+06). Parsing it needs
			// a number style that allows exponents, which the default int.Parse does not.
			Rows.Add(new FiendStatsRow("WHISPER","ID_HERO_NAME_WHISPER","ID_HERO_DESC_WHISPER","Purple","1.07","5E+06","Empty","SingleDamageSmallBonus","SingleDamageMediumBonus","HeroEvolution","SingleDamagex7Bonus","","","","","","","","","","","","","","","","","","","","","","","","","","","470596","235298","Whisper","Whisper2","","",""));
			// From TANTRUM on, the two later numbers are rounded to three significant figures.
			// WHISPER's 470596 times 7 is 3294172, stored here as 3.29E+06, and its 235298 times 7
			// is 1647086, stored as 1.65E+06.
			Rows.Add(new FiendStatsRow("TANTRUM","ID_HERO_NAME_TANTRUM","ID_HERO_DESC_TANTRUM","Yellow","1.07","5E+07","Empty","SingleDamageSmallBonus","SingleDamageMediumBonus","HeroEvolution","SingleDamagex7Bonus","","","","","","","","","","","","","","","","","","","","","","","","","","","3.29E+06","1.65E+06","Tantrum","Tantrum2","","",""));
			Rows.Add(new FiendStatsRow("JOJO","ID_HERO_NAME_JOJO","ID_HERO_DESC_JOJO","Red","1.07","5E+08","Empty","SingleDamageSmallBonus","SingleDamageMediumBonus","HeroEvolution","SingleDamagex7Bonus","","","","","","","","","","","","","","","","","","","","","","","","","","","2.31E+07","1.15E+07","Jojo","Jojo2","","",""));
			Rows.Add(new FiendStatsRow("EDWARD","ID_HERO_NAME_EDWARD","ID_HERO_DESC_EDWARD","Blue","1.07","5E+09","Empty","SingleDamageSmallBonus","SingleDamageMediumBonus","HeroEvolution","SingleDamagex7Bonus","","","","","","","","","","","","","","","","","","","","","","","","","","","1.61E+08","8.07E+07","Edward","Edward2","","",""));
			Rows.Add(new FiendStatsRow("LAPOLEON","ID_HERO_NAME_LAPOLEON","ID_HERO_DESC_LAPOLEON","Green","1.07","5E+10","Empty","SingleDamageSmallBonus","SingleDamageMediumBonus","HeroEvolution","SingleDamagex7Bonus","","","","","","","","","","","","","","","","","","","","","","","","","","","1.13E+09","5.65E+08","Lapoleon","Lapoleon2","","",""));
			Rows.Add(new FiendStatsRow("DENNIS","ID_HERO_NAME_DENNIS","ID_HERO_DESC_DENNIS","Purple","1.07","5E+11","Empty","SingleDamageSmallBonus","SingleDamageMediumBonus","HeroEvolution","SingleDamagex7Bonus","","","","","","","","","","","","","","","","","","","","","","","","","","","7.91E+09","3.95E+09","Dennis","Dennis2","","",""));
			Rows.Add(new FiendStatsRow("VEGA","ID_HERO_NAME_VEGA","ID_HERO_DESC_VEGA","Yellow","1.07","5E+12","Empty","SingleDamageSmallBonus","SingleDamageMediumBonus","HeroEvolution","SingleDamagex7Bonus","","","","","","","","","","","","","","","","","","","","","","","","","","","5.54E+10","2.77E+10","Vega","Vega2","","",""));
			Rows.Add(new FiendStatsRow("GORDON","ID_HERO_NAME_GORDON","ID_HERO_DESC_GORDON","Red","1.07","5E+13","Empty","SingleDamageSmallBonus","SingleDamageMediumBonus","HeroEvolution","SingleDamagex7Bonus","","","","","","","","","","","","","","","","","","","","","","","","","","","3.88E+11","1.94E+11","Gordon","Gordon2","","",""));
			Rows.Add(new FiendStatsRow("BUGGLES","ID_HERO_NAME_BUGGLES","ID_HERO_DESC_BUGGLES","Blue","1.07","5E+14","Empty","SingleDamageSmallBonus","SingleDamageMediumBonus","HeroEvolution","SingleDamagex7Bonus","","","","","","","","","","","","","","","","","","","","","","","","","","","2.71E+12","1.36E+12","Buggles","Buggles2","","",""));
			Rows.Add(new FiendStatsRow("KARMA","ID_HERO_NAME_KARMA","ID_HERO_DESC_KARMA","Green","1.07","5E+15","Empty","SingleDamageSmallBonus","SingleDamageMediumBonus","HeroEvolution","SingleDamagex7Bonus","","","","","","","","","","","","","","","","","","","","","","","","","","","1.9E+13","9.5E+12","Karma","Karma2","","",""));
			Rows.Add(new FiendStatsRow("BO","ID_HERO_NAME_BO","ID_HERO_DESC_BO","Purple","1.07","5E+16","Empty","SingleDamageSmallBonus","SingleDamageMediumBonus","HeroEvolution","SingleDamagex7Bonus","","","","","","","","","","","","","","","","","","","","","","","","","","","1.33E+14","6.65E+13","Bo","Bo2","","",""));
			Rows.Add(new FiendStatsRow("NEWT","ID_HERO_NAME_NEWT","ID_HERO_DESC_NEWT","Yellow","1.07","5E+17","Empty","SingleDamageSmallBonus","SingleDamageMediumBonus","HeroEvolution","SingleDamagex7Bonus","","","","","","","","","","","","","","","","","","","","","","","","","","","9.31E+14","4.65E+14","Newt","Newt2","","",""));
			// MOOSE's cost of 5E+18 still fits in a long, whose limit is about 9.22E+18, but NOG's
			// 5E+19 on the next row does not. These costs therefore need a floating-point type.
			Rows.Add(new FiendStatsRow("MOOSE","ID_HERO_NAME_MOOSE","ID_HERO_DESC_MOOSE","Red","1.07","5E+18","Empty","SingleDamageSmallBonus","SingleDamageMediumBonus","HeroEvolution","SingleDamagex7Bonus","","","","","","","","","","","","","","","","","","","","","","","","","","","6.51E+15","3.26E+15","Moose","Moose2","","",""));
			Rows.Add(new FiendStatsRow("NOG","ID_HERO_NAME_NOG","ID_HERO_DESC_NOG","Blue","1.07","5E+19","Empty","SingleDamageSmallBonus","SingleDamageMediumBonus","HeroEvolution","SingleDamagex7Bonus","","","","","","","","","","","","","","","","","","","","","","","","","","","4.56E+16","2.28E+16","Nog","Nog2","","",""));
			// TAPSKILL has no colour and a cost of 5, like TEMPER. Its upgrade list is longer,
			// with no HeroEvolution but with SingleDamagex10Bonus and SingleDamagex15Bonus. It
			// also has the numbers 1 and 0 and only one sprite name.
			Rows.Add(new FiendStatsRow("TAPSKILL","ID_HERO_NAME_TAPSKILL","ID_HERO_DESC_TAPSKILL","","1.07","5","Empty","SingleDamageSmallBonus","SingleDamageMediumBonus","SingleDamagex7Bonus","SingleDamagex10Bonus","SingleDamagex15Bonus","","","","","","","","","","","","","","","","","","","","","","","","","","1","0","TapSkill","","","",""));
			// ALLFIENDS has no colour, 1 in place of 1.07, a cost of 0, AllDamage upgrades in
			// three sizes, zeros for both numbers and one sprite name.
			Rows.Add(new FiendStatsRow("ALLFIENDS","ID_HERO_NAME_ALLFIENDS","ID_HERO_DESC_ALLFIENDS","","1","0","Empty","AllDamageSmallBonus","AllDamageMediumBonus","AllDamageLargeBonus","","","","","","","","","","","","","","","","","","","","","","","","","","","","0","0","AllFiends","","","",""));
		}

		/// <summary>
		/// Nested holder whose empty static constructor keeps the runtime from initialising the
		/// instance early. The instance is built once, on the first read of Instance, even with
		/// concurrent readers.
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

		/// <summary>
		/// Finds a row by exact, case-sensitive name; "HOWIE" parses to 4 and returns the fifth row
		/// added. Unknown, empty or null names, and numeric text past the last row, are logged and
		/// return null.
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
		/// <summary>
		/// Skips name parsing and indexes Rows by the enum's int value, so rowIds.NOG gives
		/// Rows[19]. A value cast from an int outside 0 to 21 makes the list indexer throw
		/// ArgumentOutOfRangeException.
		/// </summary>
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
