/*
 * Holds one row of a prize table as typed fields, built from raw string cells passed to the
 * constructor. Text cells are trimmed, while numeric and boolean cells are parsed, and a cell that
 * fails to parse is logged as a Unity error instead of throwing. The row can then be read back as
 * strings either by column position or by column name. Both lookups cover the same twelve columns
 * in the same order, and ToString writes all of them out as braced name-value pairs.
 */
using UnityEngine;

namespace Google2u
{
    /// <summary>
    /// The fields are public so that Unity can serialize them as part of this Serializable class.
    /// </summary>
    [System.Serializable]
    public class PrizesRow : IGoogle2uRow
    {
        public string _PrizeType;
        public string _Amount;
        public string _Modifier;
        public int _Tier;
        public bool _HasQualityRestriction;
        public int _MinQuality;
        public int _MaxQuality;
        public int _RuneCost;
        public int _MinStage;
        public string _SpriteName;
        public string _ArtifactId;
        public string _ItemId;

        /// <summary>
        /// The __Id argument is accepted but not stored, so the stored columns begin at PrizeType.
        /// A null text argument throws NullReferenceException at its Trim call.
        /// </summary>
        public PrizesRow (
             string __Id
            ,string __PrizeType
            ,string __Amount
            ,string __Modifier
            ,string __Tier
            ,string __HasQualityRestriction
            ,string __MinQuality
            ,string __MaxQuality
            ,string __RuneCost
            ,string __MinStage
            ,string __SpriteName
            ,string __ArtifactId
            ,string __ItemId
            )
		{	
			_PrizeType = __PrizeType.Trim();
			_Amount = __Amount.Trim();
			_Modifier = __Modifier.Trim();
			// Numeric cells are parsed without Trim, but int.TryParse already accepts leading and
			// trailing whitespace. If parsing fails, the field keeps its default of 0. For
			// example, a Tier cell of "2.5" logs an error and leaves _Tier at 0.
			int __Tier_num;
			if (int.TryParse(__Tier, out __Tier_num))
			{
				_Tier = __Tier_num;
			}
			else
			{
				Debug.LogError("Failed To Convert _Tier string: " + __Tier + " to int");
			}
			bool __HasQualityRestriction_result;
			// bool.TryParse accepts only "true" or "false", in any letter case. A cell such as "1"
			// or "yes" logs an error and leaves the flag false.
			if (bool.TryParse(__HasQualityRestriction, out __HasQualityRestriction_result))
			{
				_HasQualityRestriction = __HasQualityRestriction_result;
			}
			else
			{
				Debug.LogError("Failed To Convert _HasQualityRestriction string: " + __HasQualityRestriction + " to bool");
			}
			int __MinQuality_num;
			if (int.TryParse(__MinQuality, out __MinQuality_num))
			{
				_MinQuality = __MinQuality_num;
			}
			else
			{
				Debug.LogError("Failed To Convert _MinQuality string: " + __MinQuality + " to int");
			}
			int __MaxQuality_num;
			if (int.TryParse(__MaxQuality, out __MaxQuality_num))
			{
				_MaxQuality = __MaxQuality_num;
			}
			else
			{
				Debug.LogError("Failed To Convert _MaxQuality string: " + __MaxQuality + " to int");
			}
			int __RuneCost_num;
			if (int.TryParse(__RuneCost, out __RuneCost_num))
			{
				_RuneCost = __RuneCost_num;
			}
			else
			{
				Debug.LogError("Failed To Convert _RuneCost string: " + __RuneCost + " to int");
			}
			int __MinStage_num;
			if (int.TryParse(__MinStage, out __MinStage_num))
			{
				_MinStage = __MinStage_num;
			}
			else
			{
				Debug.LogError("Failed To Convert _MinStage string: " + __MinStage + " to int");
			}
			_SpriteName = __SpriteName.Trim();
			_ArtifactId = __ArtifactId.Trim();
			_ItemId = __ItemId.Trim();
		}
		
		//IGoogle2uRow
		public int Length { get{ return 12; } }	
		public string this[int i] { get{ return GetStringDataByIndex(i); } }
		/// <summary>
		/// Index 0 maps to PrizeType rather than to the unstored Id. An index outside 0 to 11
		/// returns the empty string instead of throwing. For example, index 4 returns "True" or
		/// "False", the bool's own ToString form.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string returnval = string.Empty; 
			switch (index)
			{
				case 0:
					returnval = _PrizeType.ToString();
					break;
				case 1:
					returnval = _Amount.ToString();
					break;
				case 2:
					returnval = _Modifier.ToString();
					break;
				case 3:
					returnval = _Tier.ToString();
					break;
				case 4:
					returnval = _HasQualityRestriction.ToString();
					break;
				case 5:
					returnval = _MinQuality.ToString();
					break;
				case 6:
					returnval = _MaxQuality.ToString();
					break;
				case 7:
					returnval = _RuneCost.ToString();
					break;
				case 8:
					returnval = _MinStage.ToString();
					break;
				case 9:
					returnval = _SpriteName.ToString();
					break;
				case 10:
					returnval = _ArtifactId.ToString();
					break;
				case 11:
					returnval = _ItemId.ToString();
					break;
			}
			return returnval;
		}

		/// <summary>
		/// Column names must match exactly and case-sensitively, without the leading underscore. An
		/// unknown name such as "tier" or "Id" returns the empty string.
		/// </summary>
		public string GetStringData(string colID)
		{
			string returnval = string.Empty; 
			switch (colID)
			{
				case "PrizeType":
					returnval = _PrizeType.ToString();
					break;
				case "Amount":
					returnval = _Amount.ToString();
					break;
				case "Modifier":
					returnval = _Modifier.ToString();
					break;
				case "Tier":
					returnval = _Tier.ToString();
					break;
				case "HasQualityRestriction":
					returnval = _HasQualityRestriction.ToString();
					break;
				case "MinQuality":
					returnval = _MinQuality.ToString();
					break;
				case "MaxQuality":
					returnval = _MaxQuality.ToString();
					break;
				case "RuneCost":
					returnval = _RuneCost.ToString();
					break;
				case "MinStage":
					returnval = _MinStage.ToString();
					break;
				case "SpriteName":
					returnval = _SpriteName.ToString();
					break;
				case "ArtifactId":
					returnval = _ArtifactId.ToString();
					break;
				case "ItemId":
					returnval = _ItemId.ToString();
					break;
			}
			return returnval;
		}
		
		/// <summary>
		/// Each braced pair is followed by a space, so the result always ends with a trailing
		/// space.
		/// </summary>
		public override string ToString()
		{
			string ls = string.Empty;
			ls += "{PrizeType : " + _PrizeType.ToString() + "} ";
			ls += "{Amount : " + _Amount.ToString() + "} ";
			ls += "{Modifier : " + _Modifier.ToString() + "} ";
			ls += "{Tier : " + _Tier.ToString() + "} ";
			ls += "{HasQualityRestriction : " + _HasQualityRestriction.ToString() + "} ";
			ls += "{MinQuality : " + _MinQuality.ToString() + "} ";
			ls += "{MaxQuality : " + _MaxQuality.ToString() + "} ";
			ls += "{RuneCost : " + _RuneCost.ToString() + "} ";
			ls += "{MinStage : " + _MinStage.ToString() + "} ";
			ls += "{SpriteName : " + _SpriteName.ToString() + "} ";
			ls += "{ArtifactId : " + _ArtifactId.ToString() + "} ";
			ls += "{ItemId : " + _ItemId.ToString() + "} ";
			return ls;
		}
    }
}
