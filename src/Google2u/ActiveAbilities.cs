/*
 * Holds the main track's active abilities as rows built in code, with one shared instance created
 * on the first read of Instance. The constructor adds rows in rowIds order, and GetGenRow turns a
 * name into a list index through that enum. So rowIds, rowNames and the Add calls must stay in the
 * same order.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Google2u
{
	/// <summary>
	/// The main track's active abilities, in AbilityId order. The sheet has the columns of the
	/// event active abilities sheet, with an empty EventType, so its rows are EventActiveAbilitiesRow.
	/// </summary>
	public sealed class ActiveAbilities :IGoogle2uDB {
		public enum rowIds{
			AutoTapBoost,
			Tap2Mite,
			Slugmageddon,
			Fireball,
			Thunder,
			}
		/// <summary>
		/// Mirrors rowIds name for name, so rowNames[i] names Rows[i].
		/// </summary>
		public string[] rowNames = {"AutoTapBoost","Tap2Mite","Slugmageddon","Fireball","Thunder"}
		;
		public List<EventActiveAbilitiesRow> Rows = new List<EventActiveAbilitiesRow>();

		private ActiveAbilities() {
			Rows.Add(new EventActiveAbilitiesRow("AutoTapBoost","AutoTapBoost","","AutoTap","20","1","0","ID_ABILITY_DESC_ACTIVE_FURYSTRIKES","ID_ABILITY_SHORT_DESC_ACTIVE_FURYSTRIKES","ID_ABILITY_EFFECT_DESC_ACTIVE_FURYSTRIKES","ID_ABILITY_LONG_DESC_ACTIVE_FURYSTRIKES","TRUE","TRUE","FALSE","FALSE","5","60","0.5","30","0.6","1","1"));
			Rows.Add(new EventActiveAbilitiesRow("Tap2Mite","Tap2Mite","","Tap2Mite","1","0.05","0","ID_ABILITY_DESC_ACTIVE_TAPSTOMITES","ID_ABILITY_SHORT_DESC_ACTIVE_TAPSTOMITES","ID_ABILITY_EFFECT_DESC_ACTIVE_TAPSTOMITES","ID_ABILITY_LONG_DESC_ACTIVE_TAPSTOMITES","TRUE","TRUE","FALSE","FALSE","30","900","5","30","0.29","9","5"));
			Rows.Add(new EventActiveAbilitiesRow("Slugmageddon","Slugmageddon","","HugeAttack","15","2","10","ID_ABILITY_DESC_ACTIVE_THUNDERBLAST","ID_ABILITY_SHORT_DESC_ACTIVE_THUNDERBLAST","ID_ABILITY_EFFECT_DESC_ACTIVE_THUNDERBLAST","ID_ABILITY_LONG_DESC_ACTIVE_THUNDERBLAST","TRUE","FALSE","FALSE","FALSE","10","2400","10","90","0.5","13","10"));
			Rows.Add(new EventActiveAbilitiesRow("Fireball","Fireball","","TimedAutoAttack","6","1","1.5","ID_ABILITY_DESC_ACTIVE_FIREBALL","ID_ABILITY_SHORT_DESC_ACTIVE_FIREBALL","ID_ABILITY_EFFECT_DESC_ACTIVE_FIREBALL","ID_ABILITY_LONG_DESC_ACTIVE_FIREBALL","TRUE","FALSE","FALSE","FALSE","5","120","1","30","0.25","1","0"));
			Rows.Add(new EventActiveAbilitiesRow("Thunder","Thunder","","TimedAutoAttack","2","0.25","1","ID_ABILITY_DESC_ACTIVE_FREEZE","ID_ABILITY_SHORT_DESC_ACTIVE_FREEZE","ID_ABILITY_EFFECT_DESC_ACTIVE_FREEZE","ID_ABILITY_LONG_DESC_ACTIVE_FREEZE","FALSE","TRUE","FALSE","FALSE","15","1800","1","30","0.25","15","0"));
		}

		class NestedActiveAbilities{
			/// <summary>
			/// The empty static constructor stops early type initialisation, so the instance is
			/// built once, when Instance is first read.
			/// </summary>
			static NestedActiveAbilities() {}
			internal static readonly ActiveAbilities instance = new ActiveAbilities();
		}

		public static ActiveAbilities Instance {
			get{
				return NestedActiveAbilities.instance
				;
			}
		}

		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow ___Row = null;
			try{
				// Example: "Fireball" parses to rowIds.Fireball, value 3, giving Rows[3]. Parsing
				// is case-sensitive. A name not in rowIds, or null, throws an ArgumentException
				// kind, and so does a numeric string past the last row, such as "7". Each of these
				// is logged and null is returned.
				___Row = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(System.ArgumentException){
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return ___Row;

		}
	}

}
