/*
 * Stores one stage row as eleven trimmed strings and serves them back by column position or column
 * name. Unlike the numeric row types, no column is parsed, so no input text makes construction log
 * an error; only a null argument fails, throwing NullReferenceException from Trim. Index order,
 * name matching and ToString all follow the field order.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Google2u{
	[System.Serializable]
	public class StagesRow : IGoogle2uRow {
		static Dictionary<string, int> WIDTHMAP;
		public string _ProgressionTrack;
		public string _BossEncounter;
		public string _BossNameLocId;
		public string _RideThemeId;
		public string _RescueEncounter;
		public string _RescueId;
		/// <summary>
		/// The five encounter columns occupy indices 6 through 10, in order.
		/// </summary>
		public string _Encounter1;
		public string _Encounter2;
		public string _Encounter3;
		public string _Encounter4;
		public string _Encounter5;
	
		// Creates an instance of a row and parses the values accordingly
		public StagesRow( string __Id, string __ProgressionTrack, string __BossEncounter, string __BossNameLocId, string __RideThemeId, string __RescueEncounter, string __RescueId, string __Encounter1, string __Encounter2, string __Encounter3, string __Encounter4, string __Encounter5 ){
			// Parse ProgressionTrack
			_ProgressionTrack = __ProgressionTrack.Trim();
			// Parse BossEncounter
			_BossEncounter = __BossEncounter.Trim();
			// Parse BossNameLocId
			_BossNameLocId = __BossNameLocId.Trim();
			// Parse RideThemeId
			_RideThemeId = __RideThemeId.Trim();
			// Parse RescueEncounter
			_RescueEncounter = __RescueEncounter.Trim();
			// Parse RescueId
			_RescueId = __RescueId.Trim();
			// Parse Encounter1
			_Encounter1 = __Encounter1.Trim();
			// Parse Encounter2
			_Encounter2 = __Encounter2.Trim();
			// Parse Encounter3
			_Encounter3 = __Encounter3.Trim();
			// Parse Encounter4
			_Encounter4 = __Encounter4.Trim();
			// Parse Encounter5
			_Encounter5 = __Encounter5.Trim();
		}
	
	
		// IGoogle2uRow interface implmentations
	    public int Length {
	      get {
	        // Equals the number of cases, 0 through 10, in GetStringDataByIndex, so changing the
	        // columns means updating this count, both switches and ToString together.
	        return 11;
	      }
	    }
	    public string this[int i] {
	      get {
	        // Gives the same result as GetStringDataByIndex, so row[3] returns _RideThemeId.
	        return GetStringDataByIndex(i);
	      }
	    }
	
		// Get a string representing different data values in a row
		public string GetStringDataByIndex(int index){
	      string output = string.Empty;
	      // The index follows field order: 0 is _ProgressionTrack, 5 is _RescueId and 10 is
	      // _Encounter5. A negative index or one above 10 returns the empty string rather than
	      // throwing.
	      switch(index){
	        case 0:
	          // ToString on a string returns that same string, so each case yields the trimmed
	          // field.
	          output = _ProgressionTrack.ToString();
	        break;
	        case 1:
	          output = _BossEncounter.ToString();
	        break;
	        case 2:
	          output = _BossNameLocId.ToString();
	        break;
	        case 3:
	          output = _RideThemeId.ToString();
	        break;
	        case 4:
	          output = _RescueEncounter.ToString();
	        break;
	        case 5:
	          output = _RescueId.ToString();
	        break;
	        case 6:
	          output = _Encounter1.ToString();
	        break;
	        case 7:
	          output = _Encounter2.ToString();
	        break;
	        case 8:
	          output = _Encounter3.ToString();
	        break;
	        case 9:
	          output = _Encounter4.ToString();
	        break;
	        case 10:
	          output = _Encounter5.ToString();
	        break;
	      }
	      return output;
	    }
	    public string GetStringData(string colID){
	      string output = string.Empty;
	      // Matching is exact and case-sensitive on the field name without its underscore, so
	      // "encounter1" or "_Encounter1" returns the empty string.
	      switch(colID){
	        case "ProgressionTrack":
	          output = _ProgressionTrack.ToString();
	        break;
	        case "BossEncounter":
	          output = _BossEncounter.ToString();
	        break;
	        case "BossNameLocId":
	          output = _BossNameLocId.ToString();
	        break;
	        case "RideThemeId":
	          output = _RideThemeId.ToString();
	        break;
	        case "RescueEncounter":
	          output = _RescueEncounter.ToString();
	        break;
	        case "RescueId":
	          output = _RescueId.ToString();
	        break;
	        case "Encounter1":
	          output = _Encounter1.ToString();
	        break;
	        case "Encounter2":
	          output = _Encounter2.ToString();
	        break;
	        case "Encounter3":
	          output = _Encounter3.ToString();
	        break;
	        case "Encounter4":
	          output = _Encounter4.ToString();
	        break;
	        case "Encounter5":
	          output = _Encounter5.ToString();
	        break;
	      }
	      // Trimming removes only the outer spaces, so a cell " A B " is returned as "A B".
	      return output;
	    }
	
	    public override string ToString() {
	      string output = string.Empty;
		   // Builds a single line of "{Name : value} " pairs, each with a trailing space, such as
		   // "{ProgressionTrack : value} {BossEncounter : value} ..."; an empty field appears as
		   // "{Name : } ".
		   output += "{ProgressionTrack : "+_ProgressionTrack.ToString() + "} ";
		   output += "{BossEncounter : "+_BossEncounter.ToString() + "} ";
		   output += "{BossNameLocId : "+_BossNameLocId.ToString() + "} ";
		   output += "{RideThemeId : "+_RideThemeId.ToString() + "} ";
		   output += "{RescueEncounter : "+_RescueEncounter.ToString() + "} ";
		   output += "{RescueId : "+_RescueId.ToString() + "} ";
		   output += "{Encounter1 : "+_Encounter1.ToString() + "} ";
		   output += "{Encounter2 : "+_Encounter2.ToString() + "} ";
		   output += "{Encounter3 : "+_Encounter3.ToString() + "} ";
		   output += "{Encounter4 : "+_Encounter4.ToString() + "} ";
		   output += "{Encounter5 : "+_Encounter5.ToString() + "} ";
	      return output;
	    }
	}
}
