/*
 * Holds one row of an ark level prizes table as typed fields. The constructor parses each column
 * string, and when a parse fails it logs an error and leaves that field at its default value; the
 * __Id argument is not stored. Length, the indexer and GetStringDataByIndex expose the six columns
 * as strings by position. GetStringData does the same by column name, and ToString joins all six.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;
using System;

namespace Google2u
{
    [Serializable]
    public class ArkLevelPrizesRow : IGoogle2uRow
    {
        public int _SlotLevel;

        public float _ProbabilityWeight;

        public string _Prize;

        public bool _IsRare;

        public int _ArkLevel;

        public int _OrbCost;

        /// <summary>
        /// Parse failures never throw here. For example, a __SlotLevel of "abc" logs an error and
        /// leaves _SlotLevel at 0.
        /// </summary>
        public ArkLevelPrizesRow (string __Id, string __SlotLevel, string __ProbabilityWeight, string __Prize, string __IsRare, string __ArkLevel, string __OrbCost)
        {
            int __SlotLevelParsed;
            // int.TryParse here uses the current culture with integer style only, so "1,000" or
            // "2.0" fails.
            if(int.TryParse(__SlotLevel, out __SlotLevelParsed)){
                    _SlotLevel = __SlotLevelParsed;
            } else {
                Debug.LogError("Failed To Convert _SlotLevel string: " + __SlotLevel + " to int");
            }

            float __ProbabilityWeightParsed;
            // Parsing uses the invariant culture's number format; output from ToString follows the
            // current culture.
            if(float.TryParse(__ProbabilityWeight, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out __ProbabilityWeightParsed)){
                    _ProbabilityWeight = __ProbabilityWeightParsed;
            } else {
                Debug.LogError("Failed To Convert _ProbabilityWeight string: " + __ProbabilityWeight + " to float");
            }

            // Trim runs without a null check, so a null __Prize throws a NullReferenceException;
            // otherwise surrounding whitespace is dropped.
            _Prize = __Prize.Trim ();

            bool __IsRareParsed;
            // Accepts "true" or "false" in any letter case, with surrounding whitespace. "1" or
            // "yes" fails and leaves _IsRare false.
            if(bool.TryParse(__IsRare, out __IsRareParsed)){
                    _IsRare = __IsRareParsed;
            } else {
                Debug.LogError("Failed To Convert _IsRare string: " + __IsRare + " to bool");
            }

            int __ArkLevelParsed;
            if(int.TryParse(__ArkLevel, out __ArkLevelParsed)){
                    _ArkLevel = __ArkLevelParsed;
            } else {
                Debug.LogError("Failed To Convert _ArkLevel string: " + __ArkLevel + " to int");
            }

            int __OrbCostParsed;
            if(int.TryParse(__OrbCost, out __OrbCostParsed)){
                    _OrbCost = __OrbCostParsed;
            } else {
                Debug.LogError("Failed To Convert _OrbCost string: " + __OrbCost + " to int");
            }
        }

        /// <summary>
        /// Six columns, indexes 0 to 5; the Id is not among them.
        /// </summary>
        public int Length { get{ return 6; } }

        public string this[int i]
        {
            get{ return GetStringDataByIndex(i); }
        }

        public string GetStringDataByIndex(int index)
        {
            string __retVal = string.Empty;
            // Any index outside 0 to 5 yields the empty string.
            switch(index)
            {
                case 0:
                    __retVal = _SlotLevel.ToString ();
                    break;
                case 1:
                    // Under a culture whose decimal separator is a comma, a weight of 0.5 comes
                    // out as "0,5", which the constructor's invariant parse would not read back as
                    // 0.5.
                    __retVal = _ProbabilityWeight.ToString ();
                    break;
                case 2:
                    __retVal = _Prize.ToString ();
                    break;
                case 3:
                    __retVal = _IsRare.ToString ();
                    break;
                case 4:
                    __retVal = _ArkLevel.ToString ();
                    break;
                case 5:
                    __retVal = _OrbCost.ToString ();
                    break;
            }

            return __retVal;
        }

        public string GetStringData(string colID)
        {
            string __retVal = string.Empty;
            // Column names are matched exactly and case-sensitively; an unknown name yields the
            // empty string.
            switch(colID)
            {
                case "SlotLevel":
                    __retVal = _SlotLevel.ToString ();
                    break;
                case "ProbabilityWeight":
                    __retVal = _ProbabilityWeight.ToString ();
                    break;
                case "Prize":
                    __retVal = _Prize.ToString ();
                    break;
                case "IsRare":
                    __retVal = _IsRare.ToString ();
                    break;
                case "ArkLevel":
                    __retVal = _ArkLevel.ToString ();
                    break;
                case "OrbCost":
                    __retVal = _OrbCost.ToString ();
                    break;
            }

            return __retVal;
        }

        public override string ToString()
        {
            string __retVal = string.Empty;
            // Each column becomes "{Name : value} " with a trailing space, for example "{SlotLevel
            // : 3} {ProbabilityWeight : 1.5} ". The result therefore ends with a space after the
            // OrbCost entry.
            __retVal = __retVal + "{SlotLevel : " + _SlotLevel.ToString () + "} ";
            __retVal = __retVal + "{ProbabilityWeight : " + _ProbabilityWeight.ToString () + "} ";
            __retVal = __retVal + "{Prize : " + _Prize.ToString () + "} ";
            __retVal = __retVal + "{IsRare : " + _IsRare.ToString () + "} ";
            __retVal = __retVal + "{ArkLevel : " + _ArkLevel.ToString () + "} ";
            __retVal = __retVal + "{OrbCost : " + _OrbCost.ToString () + "} ";
            return __retVal;
        }

        static Dictionary<string, int> xs;
    }
}
