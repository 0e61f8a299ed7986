/*
 * Holds the ark's five levels as ArkLevelsRow entries built in code, with one shared instance made
 * on the first read of Instance. Each row parses its level and exit orb count from text. GetGenRow
 * finds a row by converting its name to the rowIds value used as the Rows index.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Google2u
{
	[System.Serializable]
	public class ArkLevelsRow : IGoogle2uRow{
		public int _Level;
		public int _ExitAccessOrbCount;
		/// <summary>
		/// The cells arrive as text; a cell that does not parse as an int is logged, and its field
		/// keeps 0.
		/// </summary>
		public ArkLevelsRow(string __Id, string __Level, string __ExitAccessOrbCount){
		int __LevelParsed;
		if (int.TryParse(__Level , out __LevelParsed)){
			this._Level = __LevelParsed;
		}else{
			Debug.LogError("Failed To Convert _Level string: " + __Level + " to int");
		}
		int __ExitAccessOrbCountParsed;
		if (int.TryParse(__ExitAccessOrbCount , out __ExitAccessOrbCountParsed)){
			this._ExitAccessOrbCount = __ExitAccessOrbCountParsed;
		}else{
			Debug.LogError("Failed To Convert _ExitAccessOrbCount string: " + __ExitAccessOrbCount + " to int");
		}
		}
		/// <summary>
		/// Returns the named column as text, or string.Empty for any other column id.
		/// </summary>
		public string GetStringData(string colID){
			string item = string.Empty;
			switch(colID){
				case "Level":
					item = _Level.ToString();
					break;
				case "ExitAccessOrbCount":
					item = _ExitAccessOrbCount.ToString();
					break;
			}
			return item;
		}
		public override string ToString() {
			string item = string.Empty;
			item += "{Level : " + _Level.ToString() + "} ";
			item += "{ExitAccessOrbCount : " + _ExitAccessOrbCount.ToString() + "} ";
			return item;
		}
	}

	/// <summary>
	/// The ark's levels, in ArkLevelId order, with the orb count that opens the exit of each.
	/// </summary>
	public sealed class ArkLevels :IGoogle2uDB {
		public enum rowIds{
			ArkLevel0,
			ArkLevel1,
			ArkLevel2,
			ArkLevel3,
			ArkLevel4,
			}
		public string[] rowNames = {"ArkLevel0","ArkLevel1","ArkLevel2","ArkLevel3","ArkLevel4"}
		;
		public List<ArkLevelsRow> Rows = new List<ArkLevelsRow>();

		private ArkLevels() {
			// Example: ArkLevel2 has level 2 and opens its exit at 60 orbs.
			Rows.Add(new ArkLevelsRow("ArkLevel0","0","10"));
			Rows.Add(new ArkLevelsRow("ArkLevel1","1","30"));
			Rows.Add(new ArkLevelsRow("ArkLevel2","2","60"));
			Rows.Add(new ArkLevelsRow("ArkLevel3","3","100"));
			Rows.Add(new ArkLevelsRow("ArkLevel4","4","150"));
		}

		class NestedArkLevels{
			static NestedArkLevels() {}
			internal static readonly ArkLevels instance = new ArkLevels();
		}

		public static ArkLevels Instance {
			get{
				return NestedArkLevels.instance
				;
			}
		}

		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow ___Row = null;
			try{
				// Example: "ArkLevel3" is value 3, giving the row with level 3; names outside
				// rowIds throw, are logged and yield null.
				___Row = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(System.ArgumentException){
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return ___Row;

		}
	}

}
