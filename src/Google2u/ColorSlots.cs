/*
 * Holds a fixed table of five colour slots, each pairing a colour string with a cooldown in float
 * form. ColorSlots is a single, lazily built instance whose private constructor fills Rows in
 * rowIds order. The lookups turn an enum value or a name into that ordinal and index Rows with it.
 * ColorSlotsRow parses its cooldown once when it is built and returns both columns as strings, by
 * index or by column name.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;

namespace Google2u
{
	[System.Serializable]
	public class ColorSlotsRow : IGoogle2uRow{
	  	public string _PowerColor;
		public float _CooldownTime;
		static Dictionary<string ,int> indexlookup = null;
		public ColorSlotsRow(string __Id, string __PowerColor, string __CooldownTime){
	  	_PowerColor = __PowerColor.Trim();
		float __CooldownTimeParsed;
		// The invariant culture makes "1" or "1.5" read the same on any machine locale, and
		// AllowThousands also accepts "1,000". If parsing fails, the error is logged and
		// _CooldownTime keeps its default of 0.
		if (float.TryParse(__CooldownTime , NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out __CooldownTimeParsed)){
		  	this._CooldownTime = __CooldownTimeParsed;
		}else{
			Debug.LogError("Failed To Convert _CooldownTime string: " + __CooldownTime + " to float");
		}
		}
		public int Length{
			get{
				return 2;
			}
		}
		public string this[int i] {
			get{
				return GetStringDataByIndex(i);
			}
		}
		/// <summary>
		/// Any index other than 0 or 1 falls through the switch and returns string.Empty. The float
		/// is formatted with the current culture.
		/// </summary>
		public string GetStringDataByIndex(int index){
			string item = string.Empty;
			switch(index){
				case 0:
					item = _PowerColor.ToString();
					break;
				case 1:
					item = _CooldownTime.ToString();
					break;
			}
			return item;
		}
		public string GetStringData(string colID){
			string item = string.Empty;
			switch(colID){
				case "PowerColor":
					item = _PowerColor.ToString();
					break;
				case "CooldownTime":
					item = _CooldownTime.ToString();
					break;
			}
			return item;
		}
		public override string ToString() {
			string item = string.Empty;
			item += "{PowerColor : " + _PowerColor.ToString() + "} ";
			item += "{CooldownTime : " + _CooldownTime.ToString() + "} ";
			return item;
		}
	}

	public sealed class ColorSlots :IGoogle2uDB {
		public enum rowIds{
			GreenSlot,
			PurpleSlot,
			YellowSlot,
			RedSlot,
			BlueSlot,
			}
		/// <summary>
		/// rowNames, rowIds and the constructor's Adds share one order, so ordinal n, rowNames[n]
		/// and Rows[n] describe the same slot; for example, RedSlot is 3.
		/// </summary>
		public string[] rowNames = {"GreenSlot","PurpleSlot","YellowSlot","RedSlot","BlueSlot"}
		;
		public List<ColorSlotsRow> Rows = new List<ColorSlotsRow>();

		private ColorSlots() {
			Rows.Add(new ColorSlotsRow("GreenSlot","Green","1"));
			Rows.Add(new ColorSlotsRow("PurpleSlot","Purple","1"));
			Rows.Add(new ColorSlotsRow("YellowSlot","Yellow","1"));
			Rows.Add(new ColorSlotsRow("RedSlot","Red","1"));
			Rows.Add(new ColorSlotsRow("BlueSlot","Blue","1"));
		}

		class NestedColorSlots{
			/// <summary>
			/// The explicit static constructor stops the runtime from initialising instance early.
			/// The table is therefore built on the first read of Instance, and only once.
			/// </summary>
			static NestedColorSlots() {}
			internal static readonly ColorSlots instance = new ColorSlots();
		}

		public static ColorSlots Instance {
			get{
				return NestedColorSlots.instance
				;
			}
		}

		/// <summary>
		/// Enum.Parse is case-sensitive. An unknown, empty or null name raises an ArgumentException
		/// or a subclass of it, which is logged and makes the method return null.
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
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow ___Row = null;
			try{
				___Row = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException e){
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return ___Row;

		}

		public ColorSlotsRow GetRow(rowIds in_RowID)
		{
			ColorSlotsRow ___Row = null;
			try{
				___Row = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException e){
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return ___Row;

		}
		public ColorSlotsRow GetRow(string in_RowString)
		{
			ColorSlotsRow ___Row = null;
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
