/*
 * Holds one row of a spreadsheet table with a boss encounter, a ride theme id and five encounter
 * columns, all kept as trimmed strings. The constructor fills the fields once; the indexer,
 * GetStringDataByIndex and GetStringData then read the same seven values by position or by column
 * name, and ToString joins them for display.
 */
namespace Google2u
{
	using System;
	using System.Collections.Generic;
	using UnityEngine;

	[System.Serializable]
	public class RepeatedEndStagesRow : IGoogle2uRow {
		public string _BossEncounter;
		public string _RideThemeId;
		public string _Encounter1;
		public string _Encounter2;
		public string _Encounter3;
		public string _Encounter4;
		public string _Encounter5;
		static Dictionary<string, int> columnIndexLookup = null;
	
		/// <summary>
		/// Each argument is trimmed before it is stored, so none may be null or Trim throws; for
		/// example "  A1 " is stored as "A1".
		/// </summary>
		public RepeatedEndStagesRow(
			string __Id,
			string __BossEncounter,
			string __RideThemeId,
			string __Encounter1,
			string __Encounter2,
			string __Encounter3,
			string __Encounter4,
			string __Encounter5
			)
		{
			_BossEncounter = (string)__BossEncounter.Trim();
			_RideThemeId = (string)__RideThemeId.Trim();
			_Encounter1 = (string)__Encounter1.Trim();
			_Encounter2 = (string)__Encounter2.Trim();
			_Encounter3 = (string)__Encounter3.Trim();
			_Encounter4 = (string)__Encounter4.Trim();
			_Encounter5 = (string)__Encounter5.Trim();
		}

		/// <summary>
		/// Matches the seven cases in GetStringDataByIndex, so the valid indices run from 0 to 6.
		/// </summary>
		public int Length {
			get{ return 7; }
		}

		public string this[int i] {
			get {
				return GetStringDataByIndex( i );
			}
		}

		/// <summary>
		/// Index order follows the field order; an index outside 0 to 6, such as 7 or -1, matches
		/// no case and returns an empty string.
		/// </summary>
		public string GetStringDataByIndex( int index )
		{
			string returnValue = string.Empty;
			switch( index ) 
			{
			case 0 : returnValue = _BossEncounter.ToString(); break;
			case 1 : returnValue = _RideThemeId.ToString(); break;
			case 2 : returnValue = _Encounter1.ToString(); break;
			case 3 : returnValue = _Encounter2.ToString(); break;
			case 4 : returnValue = _Encounter3.ToString(); break;
			case 5 : returnValue = _Encounter4.ToString(); break;
			case 6 : returnValue = _Encounter5.ToString(); break;
			}
			return returnValue;
		}

		/// <summary>
		/// Column names are matched exactly and without the leading underscore, so "BossEncounter"
		/// works but "bossencounter" returns an empty string.
		/// </summary>
		public string GetStringData( string colID )
		{
			string returnValue = string.Empty;
			switch( colID ) 
			{
			case "BossEncounter" : returnValue = _BossEncounter.ToString(); break;
			case "RideThemeId" : returnValue = _RideThemeId.ToString(); break;
			case "Encounter1" : returnValue = _Encounter1.ToString(); break;
			case "Encounter2" : returnValue = _Encounter2.ToString(); break;
			case "Encounter3" : returnValue = _Encounter3.ToString(); break;
			case "Encounter4" : returnValue = _Encounter4.ToString(); break;
			case "Encounter5" : returnValue = _Encounter5.ToString(); break;
			}
			return returnValue;
		}


		/// <summary>
		/// Each field appears as "{Name : value} " in column order, which leaves a trailing space
		/// at the end.
		/// </summary>
		public override string ToString ()
		{
			string returnValue = string.Empty;
			returnValue += "{BossEncounter : " + _BossEncounter.ToString() + "} ";
			returnValue += "{RideThemeId : " + _RideThemeId.ToString() + "} ";
			returnValue += "{Encounter1 : " + _Encounter1.ToString() + "} ";
			returnValue += "{Encounter2 : " + _Encounter2.ToString() + "} ";
			returnValue += "{Encounter3 : " + _Encounter3.ToString() + "} ";
			returnValue += "{Encounter4 : " + _Encounter4.ToString() + "} ";
			returnValue += "{Encounter5 : " + _Encounter5.ToString() + "} ";

			return returnValue;
		}
	}
}
