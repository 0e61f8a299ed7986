/*
 * Holds one parsed row of the outcome table: four outcome names, each paired with a probability,
 * built from raw strings. The constructor trims each name, and a null name throws from Trim. It
 * then parses each probability as a float. The accessors serve the same eight values as strings,
 * by column position or by column name, in outcome-then-probability order.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;

namespace Google2u{
	[System.Serializable]
	public class RandomOutcomesRow : IGoogle2uRow {
		static Dictionary<string, int> WIDTHMAP;
		public string _Outcome1;
		/// <summary>
		/// Left at 0 when its text fails to parse; only an error is logged.
		/// </summary>
		public float _Probability1;
		public string _Outcome2;
		public float _Probability2;
		public string _Outcome3;
		public float _Probability3;
		public string _Outcome4;
		public float _Probability4;
	
		// Creates an instance of a row and parses the values accordingly
		public RandomOutcomesRow( string __Id, string __Outcome1, string __Probability1, string __Outcome2, string __Probability2, string __Outcome3, string __Probability3, string __Outcome4, string __Probability4 ){
			// Parse Outcome1
			_Outcome1 = __Outcome1.Trim();
			// Float plus AllowThousands accepts text like "0.51", "1e-2" or "1,000"; the last
			// parses to 1000, since comma is the invariant group separator.
			float f_Probability1;
			// float.TryParse here uses the invariant culture's number format.
			if(float.TryParse(__Probability1,NumberStyles.Float | NumberStyles.AllowThousands,CultureInfo.InvariantCulture,out f_Probability1))
			    _Probability1 = f_Probability1;
			else 
			    Debug.LogError("Failed To Convert _Probability1 string: "+__Probability1+" to float");
			// Parse Outcome2
			_Outcome2 = __Outcome2.Trim();
			float f_Probability2;
			// Same parse as above; on failure _Probability2 keeps its default 0 and construction
			// continues, so a bad cell yields a row instead of an exception.
			if(float.TryParse(__Probability2,NumberStyles.Float | NumberStyles.AllowThousands,CultureInfo.InvariantCulture,out f_Probability2))
			    _Probability2 = f_Probability2;
			else 
			    Debug.LogError("Failed To Convert _Probability2 string: "+__Probability2+" to float");
			// Parse Outcome3
			_Outcome3 = __Outcome3.Trim();
			float f_Probability3;
			if(float.TryParse(__Probability3,NumberStyles.Float | NumberStyles.AllowThousands,CultureInfo.InvariantCulture,out f_Probability3))
			    _Probability3 = f_Probability3;
			else 
			    Debug.LogError("Failed To Convert _Probability3 string: "+__Probability3+" to float");
			// Parse Outcome4
			_Outcome4 = __Outcome4.Trim();
			float f_Probability4;
			if(float.TryParse(__Probability4,NumberStyles.Float | NumberStyles.AllowThousands,CultureInfo.InvariantCulture,out f_Probability4))
			    _Probability4 = f_Probability4;
			else 
			    Debug.LogError("Failed To Convert _Probability4 string: "+__Probability4+" to float");
		}
	
	
		// IGoogle2uRow interface implmentations
	    public int Length {
	      get {
	        // Matches the eight cases, 0 through 7, in GetStringDataByIndex.
	        return 8;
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
	      // Even indices are outcomes and odd indices are their probabilities: index 2k is
	      // _Outcome(k+1) and index 2k+1 is _Probability(k+1), so 5 gives _Probability3. Any other
	      // index matches no case and returns the empty string.
	      switch(index){
	        case 0:
	          output = _Outcome1.ToString();
	        break;
	        case 1:
	          // float.ToString() uses the current culture, so 0.5 may come back as "0,5" even
	          // though parsing used the invariant culture.
	          output = _Probability1.ToString();
	        break;
	        case 2:
	          output = _Outcome2.ToString();
	        break;
	        case 3:
	          output = _Probability2.ToString();
	        break;
	        case 4:
	          output = _Outcome3.ToString();
	        break;
	        case 5:
	          output = _Probability3.ToString();
	        break;
	        case 6:
	          output = _Outcome4.ToString();
	        break;
	        case 7:
	          output = _Probability4.ToString();
	        break;
	      }
	      return output;
	    }
	    public string GetStringData(string colID){
	      string output = string.Empty;
	      // Names are matched exactly and case-sensitively, without the leading underscore; an
	      // unknown or null name returns the empty string.
	      switch(colID){
	        case "Outcome1":
	          output = _Outcome1.ToString();
	        break;
	        case "Probability1":
	          output = _Probability1.ToString();
	        break;
	        case "Outcome2":
	          output = _Outcome2.ToString();
	        break;
	        case "Probability2":
	          output = _Probability2.ToString();
	        break;
	        case "Outcome3":
	          output = _Outcome3.ToString();
	        break;
	        case "Probability3":
	          output = _Probability3.ToString();
	        break;
	        case "Outcome4":
	          output = _Outcome4.ToString();
	        break;
	        case "Probability4":
	          output = _Probability4.ToString();
	        break;
	      }
	      return output;
	    }
	
	    public override string ToString() {
	      string output = string.Empty;
		   // Produces for example "{Outcome1 : Common} {Probability1 : 0.51} ...", with a trailing
		   // space after each pair.
		   output += "{Outcome1 : "+_Outcome1.ToString() + "} ";
		   output += "{Probability1 : "+_Probability1.ToString() + "} ";
		   output += "{Outcome2 : "+_Outcome2.ToString() + "} ";
		   output += "{Probability2 : "+_Probability2.ToString() + "} ";
		   output += "{Outcome3 : "+_Outcome3.ToString() + "} ";
		   output += "{Probability3 : "+_Probability3.ToString() + "} ";
		   output += "{Outcome4 : "+_Outcome4.ToString() + "} ";
		   output += "{Probability4 : "+_Probability4.ToString() + "} ";
	      return output;
	    }
	}
}
