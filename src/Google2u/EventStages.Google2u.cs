/*
 * Holds one row of an event-stage table as typed fields built from raw string cells, with each
 * text cell trimmed and the tier cell parsed to an int. Values are read back as strings either by
 * column position (GetStringDataByIndex, also reached through the int indexer) or by column name
 * (GetStringData). ToString lists every column in that same order. The Id passed to the
 * constructor is not stored, so the row exposes fifteen columns.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
    [Serializable]
    public class EventStagesRow : IGoogle2uRow
    {
		public string _ProgressionTrack;
		public string _EventType;
		public string _IsMilestone;
		public string _MilestoneGacha;
		/// <summary>
		/// Stays at the int default of 0 when the constructor cannot parse its cell.
		/// </summary>
		public int _MilestoneGachaTier;
		public string _BossEncounter;
		public string _BossNameLocId;
		public string _RideThemeId;
		public string _RescueEncounter;
		public string _RescueId;
		public string _Encounter1;
		public string _Encounter2;
		public string _Encounter3;
		public string _Encounter4;
		public string _Encounter5;

        private static Dictionary<string, int> __idMap;

        /// <summary>
        /// Every string argument except __Id is trimmed, so any null argument among them throws
        /// NullReferenceException. __Id is accepted but never kept.
        /// </summary>
        public EventStagesRow(
			string __Id,
			string __ProgressionTrack,
			string __EventType,
			string __IsMilestone,
			string __MilestoneGacha,
			string __MilestoneGachaTier,
			string __BossEncounter,
			string __BossNameLocId,
			string __RideThemeId,
			string __RescueEncounter,
			string __RescueId,
			string __Encounter1,
			string __Encounter2,
			string __Encounter3,
			string __Encounter4,
			string __Encounter5							)
        {
			this._ProgressionTrack = __ProgressionTrack.Trim();
			this._EventType = __EventType.Trim();
			this._IsMilestone = __IsMilestone.Trim();
			this._MilestoneGacha = __MilestoneGacha.Trim();
			{
				int value;
				// This parses the untrimmed cell, but int.TryParse with default styles already
				// allows surrounding whitespace, so " 3 " gives 3. Input such as "" or "three"
				// logs the error and leaves the field at 0 rather than throwing.
				if (int.TryParse(__MilestoneGachaTier, out value))
				{
					this._MilestoneGachaTier = value;
				}
				else
				{
					UnityEngine.Debug.LogError("Failed To Convert _MilestoneGachaTier string: " + __MilestoneGachaTier + " to int");
				}
			}
			this._BossEncounter = __BossEncounter.Trim();
			this._BossNameLocId = __BossNameLocId.Trim();
			this._RideThemeId = __RideThemeId.Trim();
			this._RescueEncounter = __RescueEncounter.Trim();
			this._RescueId = __RescueId.Trim();
			this._Encounter1 = __Encounter1.Trim();
			this._Encounter2 = __Encounter2.Trim();
			this._Encounter3 = __Encounter3.Trim();
			this._Encounter4 = __Encounter4.Trim();
			this._Encounter5 = __Encounter5.Trim();
		}
		/// <summary>
		/// Positions 0 to 14 follow the field declaration order. Any other index, such as 15 or -1,
		/// matches no case and returns the empty string. Index 4 formats the parsed int, so a
		/// failed parse reads back as "0".
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string value = string.Empty;
			switch (index)
			{
			case 0:
				value =  this._ProgressionTrack.ToString();
				break;
			case 1:
				value =  this._EventType.ToString();
				break;
			case 2:
				value =  this._IsMilestone.ToString();
				break;
			case 3:
				value =  this._MilestoneGacha.ToString();
				break;
			case 4:
				value =  this._MilestoneGachaTier.ToString();
				break;
			case 5:
				value =  this._BossEncounter.ToString();
				break;
			case 6:
				value =  this._BossNameLocId.ToString();
				break;
			case 7:
				value =  this._RideThemeId.ToString();
				break;
			case 8:
				value =  this._RescueEncounter.ToString();
				break;
			case 9:
				value =  this._RescueId.ToString();
				break;
			case 10:
				value =  this._Encounter1.ToString();
				break;
			case 11:
				value =  this._Encounter2.ToString();
				break;
			case 12:
				value =  this._Encounter3.ToString();
				break;
			case 13:
				value =  this._Encounter4.ToString();
				break;
			case 14:
				value =  this._Encounter5.ToString();
				break;
			}
			return value;
		}
		/// <summary>
		/// Names match the field names without their leading underscore and are compared exactly
		/// and case-sensitively. Both "encounter1" and "Id" fall through and return the empty
		/// string.
		/// </summary>
		public string GetStringData(string colID)
		{
			string value = string.Empty;
			switch (colID)
			{
			case "ProgressionTrack":
				value =  this._ProgressionTrack.ToString();
				break;
			case "EventType":
				value =  this._EventType.ToString();
				break;
			case "IsMilestone":
				value =  this._IsMilestone.ToString();
				break;
			case "MilestoneGacha":
				value =  this._MilestoneGacha.ToString();
				break;
			case "MilestoneGachaTier":
				value =  this._MilestoneGachaTier.ToString();
				break;
			case "BossEncounter":
				value =  this._BossEncounter.ToString();
				break;
			case "BossNameLocId":
				value =  this._BossNameLocId.ToString();
				break;
			case "RideThemeId":
				value =  this._RideThemeId.ToString();
				break;
			case "RescueEncounter":
				value =  this._RescueEncounter.ToString();
				break;
			case "RescueId":
				value =  this._RescueId.ToString();
				break;
			case "Encounter1":
				value =  this._Encounter1.ToString();
				break;
			case "Encounter2":
				value =  this._Encounter2.ToString();
				break;
			case "Encounter3":
				value =  this._Encounter3.ToString();
				break;
			case "Encounter4":
				value =  this._Encounter4.ToString();
				break;
			case "Encounter5":
				value =  this._Encounter5.ToString();
				break;
			}
			return value;
		}
        /// <summary>
        /// Columns appear in the same order as the index positions. Each is written as {Name :
        /// value} followed by a space, so the result ends with a trailing space.
        /// </summary>
        public override string ToString()
        {
            string __out =  string.Empty;
			__out = __out + "{ProgressionTrack : "+ this._ProgressionTrack.ToString()  +"} ";
			__out = __out + "{EventType : "+ this._EventType.ToString()  +"} ";
			__out = __out + "{IsMilestone : "+ this._IsMilestone.ToString()  +"} ";
			__out = __out + "{MilestoneGacha : "+ this._MilestoneGacha.ToString()  +"} ";
			__out = __out + "{MilestoneGachaTier : "+ this._MilestoneGachaTier.ToString()  +"} ";
			__out = __out + "{BossEncounter : "+ this._BossEncounter.ToString()  +"} ";
			__out = __out + "{BossNameLocId : "+ this._BossNameLocId.ToString()  +"} ";
			__out = __out + "{RideThemeId : "+ this._RideThemeId.ToString()  +"} ";
			__out = __out + "{RescueEncounter : "+ this._RescueEncounter.ToString()  +"} ";
			__out = __out + "{RescueId : "+ this._RescueId.ToString()  +"} ";
			__out = __out + "{Encounter1 : "+ this._Encounter1.ToString()  +"} ";
			__out = __out + "{Encounter2 : "+ this._Encounter2.ToString()  +"} ";
			__out = __out + "{Encounter3 : "+ this._Encounter3.ToString()  +"} ";
			__out = __out + "{Encounter4 : "+ this._Encounter4.ToString()  +"} ";
			__out = __out + "{Encounter5 : "+ this._Encounter5.ToString() +"} ";
			return __out;
	    }
	    /// <summary>
	    /// Must equal the number of cases in GetStringDataByIndex. Adding or removing a column
	    /// means updating this count, both switches and ToString together.
	    /// </summary>
	    public int Length{    get{   return 15;        }}

	  	    /// <summary>
	  	    /// Does no bounds check of its own, so an out-of-range i yields the empty string
	  	    /// instead of an exception.
	  	    /// </summary>
	  	    public string this[int i]
	    {
		    get {	return GetStringDataByIndex(i);	}
	    }

    }
}
