/*
 * Holds a fixed table of six rows, each pairing a Gold value with an Amount of the BlueMites
 * resource type, plus a ratio text and a YES/empty marker. The private constructor runs on the
 * first access to ConversionRates.Instance and adds one row per rowIds member in the same order.
 * Because of that order, GetRow and GetGenRow can use enum ordinals directly as list indexes. Each
 * row parses Gold and Amount to ints and returns its five columns as strings, by index or by
 * column name.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Google2u
{
	[System.Serializable]
	public class ConversionRatesRow : IGoogle2uRow{
	  	public string _ResType;
		public int _Gold;
		public int _Amount;
		public string _Ratio;
		public string _IsSmallerThanNext;
		static Dictionary<string ,int> indexlookup = null;
		public ConversionRatesRow(string __Id, string __ResType, string __Gold, string __Amount, string __Ratio, string __IsSmallerThanNext){
	  	_ResType = __ResType.Trim();
		int __GoldParsed;
		// int.TryParse here uses the current culture and integer style, so "1000" parses. "1,000"
		// or "1.0" fails, is logged, and leaves the field at 0.
		if (int.TryParse(__Gold , out __GoldParsed)){
		  	this._Gold = __GoldParsed;
		}else{
			Debug.LogError("Failed To Convert _Gold string: " + __Gold + " to int");
		}
		int __AmountParsed;
		if (int.TryParse(__Amount , out __AmountParsed)){
		  	this._Amount = __AmountParsed;
		}else{
			Debug.LogError("Failed To Convert _Amount string: " + __Amount + " to int");
		}
		// Ratio and IsSmallerThanNext are kept as trimmed text and never parsed. In the table
		// below, IsSmallerThanNext is either "YES" or empty.
		_Ratio = __Ratio.Trim();
		_IsSmallerThanNext = __IsSmallerThanNext.Trim();
		}
		public int Length{
			get{
				return 5;
			}
		}
		public string this[int i] {
			get{
				return GetStringDataByIndex(i);
			}
		}
		/// <summary>
		/// Indexes follow the constructor's arguments after the id: 0 ResType, 1 Gold, 2 Amount, 3
		/// Ratio, 4 IsSmallerThanNext. Any other index returns string.Empty.
		/// </summary>
		public string GetStringDataByIndex(int index){
			string item = string.Empty;
			switch(index){
				case 0:
					item = _ResType.ToString();
					break;
				case 1:
					item = _Gold.ToString();
					break;
				case 2:
					item = _Amount.ToString();
					break;
				case 3:
					item = _Ratio.ToString();
					break;
				case 4:
					item = _IsSmallerThanNext.ToString();
					break;
			}
			return item;
		}
		public string GetStringData(string colID){
			string item = string.Empty;
			switch(colID){
				case "ResType":
					item = _ResType.ToString();
					break;
				case "Gold":
					item = _Gold.ToString();
					break;
				case "Amount":
					item = _Amount.ToString();
					break;
				case "Ratio":
					item = _Ratio.ToString();
					break;
				case "IsSmallerThanNext":
					item = _IsSmallerThanNext.ToString();
					break;
			}
			return item;
		}
		public override string ToString() {
			string item = string.Empty;
			item += "{ResType : " + _ResType.ToString() + "} ";
			item += "{Gold : " + _Gold.ToString() + "} ";
			item += "{Amount : " + _Amount.ToString() + "} ";
			item += "{Ratio : " + _Ratio.ToString() + "} ";
			item += "{IsSmallerThanNext : " + _IsSmallerThanNext.ToString() + "} ";
			return item;
		}
	}

	public sealed class ConversionRates :IGoogle2uDB {
		public enum rowIds{
			Data1,
			Data2,
			Data3,
			Data4,
			Data5,
			Data6,
			}
		public string[] rowNames = {"Data1","Data2","Data3","Data4","Data5","Data6"}
		;
		public List<ConversionRatesRow> Rows = new List<ConversionRatesRow>();

		/// <summary>
		/// Gold rises row by row: 1, 100, 1000, 3000, 6000, 12000. In every row, Ratio equals
		/// Amount divided by Gold, rounded to one decimal; for example, 1250 / 1000 = 1.25 is
		/// written "1.3". Nothing recomputes or checks this, and only the last tier has an empty
		/// IsSmallerThanNext.
		/// </summary>
		private ConversionRates() {
			Rows.Add(new ConversionRatesRow("Data1","BlueMites","1","1","1.0","YES"));
			Rows.Add(new ConversionRatesRow("Data2","BlueMites","100","110","1.1","YES"));
			Rows.Add(new ConversionRatesRow("Data3","BlueMites","1000","1250","1.3","YES"));
			Rows.Add(new ConversionRatesRow("Data4","BlueMites","3000","4000","1.3","YES"));
			Rows.Add(new ConversionRatesRow("Data5","BlueMites","6000","8500","1.4","YES"));
			Rows.Add(new ConversionRatesRow("Data6","BlueMites","12000","18000","1.5",string.Empty));
		}

		class NestedConversionRates{
			static NestedConversionRates() {}
			internal static readonly ConversionRates instance = new ConversionRates();
		}

		public static ConversionRates Instance {
			get{
				return NestedConversionRates.instance
				;
			}
		}

		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow ___Row = null;
			try{
				// A numeric string also parses, so "2" returns Data3. A number past the last row
				// makes the list indexer throw ArgumentOutOfRangeException; that type derives from
				// ArgumentException, so it is logged the same way and the method returns null.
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

		public ConversionRatesRow GetRow(rowIds in_RowID)
		{
			ConversionRatesRow ___Row = null;
			try{
				___Row = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException e){
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return ___Row;

		}
		public ConversionRatesRow GetRow(string in_RowString)
		{
			ConversionRatesRow ___Row = null;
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
