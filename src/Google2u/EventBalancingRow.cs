/*
 * Represents one event balancing row: an override id, an event type and thirty generic value
 * columns, all kept as trimmed strings with no parsing. Callers read them back by column position
 * through the indexer or GetStringDataByIndex, by column name through GetStringData, or all at
 * once through ToString. The constructor and the three readers share one column order, so any
 * column that is added or moved must be changed in all four places.
 */
namespace Google2u
{
	using System;
	using System.Collections.Generic;
	
	/// <summary>
	/// Marked serializable. Every column is a public string field, and the id passed to the
	/// constructor is not stored.
	/// </summary>
	[System.Serializable]
	public class EventBalancingRow : IGoogle2uRow
	{
		/// <summary>
		/// Column 0, holding the sheet's string after trimming; an empty string stays empty.
		/// </summary>
		public string _OverrideId;
		/// <summary>
		/// Column 1.
		/// </summary>
		public string _EventType;
		/// <summary>
		/// Column 2. This is the unnumbered first value column; _Value2 follows at column 3.
		/// </summary>
		public string _Value;
		public string _Value2;
		public string _Value3;
		public string _Value4;
		public string _Value5;
		public string _Value6;
		public string _Value7;
		public string _Value8;
		public string _Value9;
		public string _Value10;
		public string _Value11;
		public string _Value12;
		public string _Value13;
		public string _Value14;
		public string _Value15;
		public string _Value16;
		public string _Value17;
		public string _Value18;
		public string _Value19;
		public string _Value20;
		public string _Value21;
		public string _Value22;
		public string _Value23;
		public string _Value24;
		public string _Value25;
		public string _Value26;
		public string _Value27;
		public string _Value28;
		public string _Value29;
		/// <summary>
		/// Column 31, the last one that Length counts.
		/// </summary>
		public string _Value30;
		
		private static Dictionary<string, int> _ColNamesDB;
		/// <summary>
		/// Takes the id plus 32 column strings in column order. Each one is trimmed with no type
		/// conversion, so numbers stay as text for the caller to parse. Any null argument throws on
		/// Trim. __Id is accepted but not stored.
		/// </summary>
		public EventBalancingRow (string __Id, string __OverrideId, string __EventType, string __Value, string __Value2, string __Value3, string __Value4, string __Value5, string __Value6, string __Value7, string __Value8, string __Value9, string __Value10, string __Value11, string __Value12, string __Value13, string __Value14, string __Value15, string __Value16, string __Value17, string __Value18, string __Value19, string __Value20, string __Value21, string __Value22, string __Value23, string __Value24, string __Value25, string __Value26, string __Value27, string __Value28, string __Value29, string __Value30)
		{ 
			this._OverrideId = __OverrideId.Trim();
			this._EventType = __EventType.Trim();
			this._Value = __Value.Trim();
			this._Value2 = __Value2.Trim();
			this._Value3 = __Value3.Trim();
			this._Value4 = __Value4.Trim();
			this._Value5 = __Value5.Trim();
			this._Value6 = __Value6.Trim();
			this._Value7 = __Value7.Trim();
			this._Value8 = __Value8.Trim();
			this._Value9 = __Value9.Trim();
			this._Value10 = __Value10.Trim();
			this._Value11 = __Value11.Trim();
			this._Value12 = __Value12.Trim();
			this._Value13 = __Value13.Trim();
			this._Value14 = __Value14.Trim();
			this._Value15 = __Value15.Trim();
			this._Value16 = __Value16.Trim();
			this._Value17 = __Value17.Trim();
			this._Value18 = __Value18.Trim();
			this._Value19 = __Value19.Trim();
			this._Value20 = __Value20.Trim();
			this._Value21 = __Value21.Trim();
			this._Value22 = __Value22.Trim();
			this._Value23 = __Value23.Trim();
			this._Value24 = __Value24.Trim();
			this._Value25 = __Value25.Trim();
			this._Value26 = __Value26.Trim();
			this._Value27 = __Value27.Trim();
			this._Value28 = __Value28.Trim();
			this._Value29 = __Value29.Trim();
			this._Value30 = __Value30.Trim();			
		}


		/// <summary>
		/// OverrideId and EventType plus thirty values make 32, so valid indices run from 0 to 31.
		/// </summary>
		public int Length
		{
			get{
				return 32;
			}
		}
		
		/// <summary>
		/// Positional read that gives the same result as GetStringDataByIndex.
		/// </summary>
		public string this[int i]
		{
			get{
				return GetStringDataByIndex(i);
			}
		}

		/// <summary>
		/// Index 2 returns _Value. From index 3 onward, the column index is one more than the value
		/// number: index 3 returns _Value2, index 11 returns _Value10, and index 31 returns
		/// _Value30. Indices outside 0 to 31 return string.Empty.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string _str = string.Empty;
			switch(index){

				case 0:
					_str = _OverrideId.ToString();
					break;


				case 1:
					_str = _EventType.ToString();
					break;


				case 2:
					_str = _Value.ToString();
					break;


				case 3:
					_str = _Value2.ToString();
					break;


				case 4:
					_str = _Value3.ToString();
					break;


				case 5:
					_str = _Value4.ToString();
					break;


				case 6:
					_str = _Value5.ToString();
					break;


				case 7:
					_str = _Value6.ToString();
					break;


				case 8:
					_str = _Value7.ToString();
					break;


				case 9:
					_str = _Value8.ToString();
					break;


				case 10:
					_str = _Value9.ToString();
					break;


				case 11:
					_str = _Value10.ToString();
					break;


				case 12:
					_str = _Value11.ToString();
					break;


				case 13:
					_str = _Value12.ToString();
					break;


				case 14:
					_str = _Value13.ToString();
					break;


				case 15:
					_str = _Value14.ToString();
					break;


				case 16:
					_str = _Value15.ToString();
					break;


				case 17:
					_str = _Value16.ToString();
					break;


				case 18:
					_str = _Value17.ToString();
					break;


				case 19:
					_str = _Value18.ToString();
					break;


				case 20:
					_str = _Value19.ToString();
					break;


				case 21:
					_str = _Value20.ToString();
					break;


				case 22:
					_str = _Value21.ToString();
					break;


				case 23:
					_str = _Value22.ToString();
					break;


				case 24:
					_str = _Value23.ToString();
					break;


				case 25:
					_str = _Value24.ToString();
					break;


				case 26:
					_str = _Value25.ToString();
					break;


				case 27:
					_str = _Value26.ToString();
					break;


				case 28:
					_str = _Value27.ToString();
					break;


				case 29:
					_str = _Value28.ToString();
					break;


				case 30:
					_str = _Value29.ToString();
					break;


				case 31:
					_str = _Value30.ToString();
					break;

			}

			return _str;
		}

		/// <summary>
		/// Matches exact, case-sensitive field names without the leading underscore; "Value"
		/// returns the first value column. An unmatched name, such as "value2" or "Value31",
		/// returns string.Empty.
		/// </summary>
		public string GetStringData(string colID)
		{
			string _str = string.Empty;
			switch(colID){
				case "OverrideId":
					_str = _OverrideId.ToString();
					break;


				case "EventType":
					_str = _EventType.ToString();
					break;


				case "Value":
					_str = _Value.ToString();
					break;


				case "Value2":
					_str = _Value2.ToString();
					break;


				case "Value3":
					_str = _Value3.ToString();
					break;


				case "Value4":
					_str = _Value4.ToString();
					break;


				case "Value5":
					_str = _Value5.ToString();
					break;


				case "Value6":
					_str = _Value6.ToString();
					break;


				case "Value7":
					_str = _Value7.ToString();
					break;


				case "Value8":
					_str = _Value8.ToString();
					break;


				case "Value9":
					_str = _Value9.ToString();
					break;


				case "Value10":
					_str = _Value10.ToString();
					break;


				case "Value11":
					_str = _Value11.ToString();
					break;


				case "Value12":
					_str = _Value12.ToString();
					break;


				case "Value13":
					_str = _Value13.ToString();
					break;


				case "Value14":
					_str = _Value14.ToString();
					break;


				case "Value15":
					_str = _Value15.ToString();
					break;


				case "Value16":
					_str = _Value16.ToString();
					break;


				case "Value17":
					_str = _Value17.ToString();
					break;


				case "Value18":
					_str = _Value18.ToString();
					break;


				case "Value19":
					_str = _Value19.ToString();
					break;


				case "Value20":
					_str = _Value20.ToString();
					break;


				case "Value21":
					_str = _Value21.ToString();
					break;


				case "Value22":
					_str = _Value22.ToString();
					break;


				case "Value23":
					_str = _Value23.ToString();
					break;


				case "Value24":
					_str = _Value24.ToString();
					break;


				case "Value25":
					_str = _Value25.ToString();
					break;


				case "Value26":
					_str = _Value26.ToString();
					break;


				case "Value27":
					_str = _Value27.ToString();
					break;


				case "Value28":
					_str = _Value28.ToString();
					break;


				case "Value29":
					_str = _Value29.ToString();
					break;


				case "Value30":
					_str = _Value30.ToString();
					break;

			}

			return _str;
		}

		/// <summary>
		/// Concatenates all 32 columns as {Name : value} pairs in column order, each followed by a
		/// space, one concatenation per column.
		/// </summary>
		public override string ToString()
		{
			string _returnStr = string.Empty; 
			_returnStr += "{OverrideId : " + _OverrideId.ToString() + "} ";
			_returnStr += "{EventType : " + _EventType.ToString() + "} ";
			_returnStr += "{Value : " + _Value.ToString() + "} ";
			_returnStr += "{Value2 : " + _Value2.ToString() + "} ";
			_returnStr += "{Value3 : " + _Value3.ToString() + "} ";
			_returnStr += "{Value4 : " + _Value4.ToString() + "} ";
			_returnStr += "{Value5 : " + _Value5.ToString() + "} ";
			_returnStr += "{Value6 : " + _Value6.ToString() + "} ";
			_returnStr += "{Value7 : " + _Value7.ToString() + "} ";
			_returnStr += "{Value8 : " + _Value8.ToString() + "} ";
			_returnStr += "{Value9 : " + _Value9.ToString() + "} ";
			_returnStr += "{Value10 : " + _Value10.ToString() + "} ";
			_returnStr += "{Value11 : " + _Value11.ToString() + "} ";
			_returnStr += "{Value12 : " + _Value12.ToString() + "} ";
			_returnStr += "{Value13 : " + _Value13.ToString() + "} ";
			_returnStr += "{Value14 : " + _Value14.ToString() + "} ";
			_returnStr += "{Value15 : " + _Value15.ToString() + "} ";
			_returnStr += "{Value16 : " + _Value16.ToString() + "} ";
			_returnStr += "{Value17 : " + _Value17.ToString() + "} ";
			_returnStr += "{Value18 : " + _Value18.ToString() + "} ";
			_returnStr += "{Value19 : " + _Value19.ToString() + "} ";
			_returnStr += "{Value20 : " + _Value20.ToString() + "} ";
			_returnStr += "{Value21 : " + _Value21.ToString() + "} ";
			_returnStr += "{Value22 : " + _Value22.ToString() + "} ";
			_returnStr += "{Value23 : " + _Value23.ToString() + "} ";
			_returnStr += "{Value24 : " + _Value24.ToString() + "} ";
			_returnStr += "{Value25 : " + _Value25.ToString() + "} ";
			_returnStr += "{Value26 : " + _Value26.ToString() + "} ";
			_returnStr += "{Value27 : " + _Value27.ToString() + "} ";
			_returnStr += "{Value28 : " + _Value28.ToString() + "} ";
			_returnStr += "{Value29 : " + _Value29.ToString() + "} ";
			_returnStr += "{Value30 : " + _Value30.ToString() + "} ";

			return _returnStr;
		}
	}
}
