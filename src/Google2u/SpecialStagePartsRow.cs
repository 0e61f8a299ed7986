/*
 * Parses one chest stage-part row from raw strings. The prefab id, type and prize are trimmed,
 * while stage and lock count become ints; each int is left at 0 with a logged error when its text
 * does not parse. The accessors return the five values as strings, by position or by column name.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Google2u{
	[System.Serializable]
	public class SpecialStagePartsRow : IGoogle2uRow {
		static Dictionary<string, int> WIDTHMAP;
		public string _SpecialRidePrefabId;
		public int _Stage;
		public string _Type;
		public int _LockCount;
		public string _Prize;
	
		// Creates an instance of a row and parses the values accordingly
		public SpecialStagePartsRow( string __Id, string __SpecialRidePrefabId, string __Stage, string __Type, string __LockCount, string __Prize ){
			// Parse SpecialRidePrefabId
			_SpecialRidePrefabId = __SpecialRidePrefabId.Trim();
			// Parse Stage
			int i_Stage;
			// int.TryParse with no culture argument uses the current culture and integer style, so
			// "1900" parses but "1,900" and "19.0" fail and leave _Stage at 0.
			if(int.TryParse(__Stage,out i_Stage))
			    _Stage = i_Stage;
			else 
			    Debug.LogError("Failed To Convert _Stage string: "+__Stage+" to int");
			// Parse Type
			_Type = __Type.Trim();
			// Parse LockCount
			int i_LockCount;
			if(int.TryParse(__LockCount,out i_LockCount))
			    _LockCount = i_LockCount;
			else 
			    Debug.LogError("Failed To Convert _LockCount string: "+__LockCount+" to int");
			// Parse Prize
			_Prize = __Prize.Trim();
		}
	
	
		// IGoogle2uRow interface implmentations
	    public int Length {
	      get {
	        // Matches the five cases, 0 through 4, below; any other index returns the empty
	        // string.
	        return 5;
	      }
	    }
	    public string this[int i] {
	      get {
	        return GetStringDataByIndex(i);
	      }
	    }
	
		// Get a string representing different data values in a row
		public string GetStringDataByIndex(int index){
	      string output = string.Empty;
	      switch(index){
	        case 0:
	          output = _SpecialRidePrefabId.ToString();
	        break;
	        case 1:
	          output = _Stage.ToString();
	        break;
	        case 2:
	          output = _Type.ToString();
	        break;
	        case 3:
	          output = _LockCount.ToString();
	        break;
	        case 4:
	          output = _Prize.ToString();
	        break;
	      }
	      return output;
	    }
	    public string GetStringData(string colID){
	      string output = string.Empty;
	      // Names match exactly and case-sensitively, without the underscore; an unknown name
	      // returns the empty string.
	      switch(colID){
	        case "SpecialRidePrefabId":
	          output = _SpecialRidePrefabId.ToString();
	        break;
	        case "Stage":
	          output = _Stage.ToString();
	        break;
	        case "Type":
	          output = _Type.ToString();
	        break;
	        case "LockCount":
	          output = _LockCount.ToString();
	        break;
	        case "Prize":
	          output = _Prize.ToString();
	        break;
	      }
	      return output;
	    }
	
	    public override string ToString() {
	      string output = string.Empty;
		   output += "{SpecialRidePrefabId : "+_SpecialRidePrefabId.ToString() + "} ";
		   // Ints are written with the current culture, for example "{Stage : 1900} ".
		   output += "{Stage : "+_Stage.ToString() + "} ";
		   output += "{Type : "+_Type.ToString() + "} ";
		   output += "{LockCount : "+_LockCount.ToString() + "} ";
		   output += "{Prize : "+_Prize.ToString() + "} ";
	      return output;
	    }
	}
}
