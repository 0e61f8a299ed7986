/*
 * Holds the main track's five ark powers as rows built in code, with one shared instance made on
 * the first read of Instance. GetGenRow finds a row by parsing its name as rowIds and using that
 * value as the Rows index. So the Add calls must follow rowIds order.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Google2u
{
	/// <summary>
	/// The main track's ark powers, in ArkPowerId order. The sheet has the columns of the event
	/// ark powers sheet, with an empty EventType, so its rows are EventArkPowersRow.
	/// </summary>
	public sealed class ArkPowers :IGoogle2uDB {
		public enum rowIds{
			Green_AutoTapBoost,
			Purple_Fireball,
			Yellow_Tap2Mite,
			Red_Slugmageddon,
			Blue_Thunder,
			}
		/// <summary>
		/// Same names and order as rowIds.
		/// </summary>
		public string[] rowNames = {"Green_AutoTapBoost","Purple_Fireball","Yellow_Tap2Mite","Red_Slugmageddon","Blue_Thunder"}
		;
		public List<EventArkPowersRow> Rows = new List<EventArkPowersRow>();

		private ArkPowers() {
			// The id is the colour and the ability name joined by an underscore, and both also
			// appear as separate cells; AutoTapBoost and the other abilities are names of
			// ActiveAbilities rows.
			Rows.Add(new EventArkPowersRow("Green_AutoTapBoost","Green_AutoTapBoost","","Green","AutoTapBoost","Icon_Power_Tapster","ID_COLOR_POWER_NAME_GREEN","ID_COLOR_POWER_SUBTITLE_GREEN","0","100","10","10"));
			Rows.Add(new EventArkPowersRow("Purple_Fireball","Purple_Fireball","","Purple","Fireball","Icon_Power_Fireball","ID_COLOR_POWER_NAME_PURPLE","ID_COLOR_POWER_SUBTITLE_PURPLE","0","500","10","10"));
			Rows.Add(new EventArkPowersRow("Yellow_Tap2Mite","Yellow_Tap2Mite","","Yellow","Tap2Mite","Icon_Power_Mites","ID_COLOR_POWER_NAME_YELLOW","ID_COLOR_POWER_SUBTITLE_YELLOW","0","5000","10","10"));
			Rows.Add(new EventArkPowersRow("Red_Slugmageddon","Red_Slugmageddon","","Red","Slugmageddon","Icon_Power_Blast","ID_COLOR_POWER_NAME_RED","ID_COLOR_POWER_SUBTITLE_RED","0","50000","10","10"));
			Rows.Add(new EventArkPowersRow("Blue_Thunder","Blue_Thunder","","Blue","Thunder","Icon_Power_Damage_Boost","ID_COLOR_POWER_NAME_BLUE","ID_COLOR_POWER_SUBTITLE_BLUE","0","500000","10","10"));
		}

		class NestedArkPowers{
			static NestedArkPowers() {}
			internal static readonly ArkPowers instance = new ArkPowers();
		}

		public static ArkPowers Instance {
			get{
				return NestedArkPowers.instance
				;
			}
		}

		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow ___Row = null;
			try{
				// Example: "Red_Slugmageddon" is value 3, giving Rows[3]; an unknown name is
				// logged and null is returned.
				___Row = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(System.ArgumentException){
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return ___Row;

		}
	}

}
