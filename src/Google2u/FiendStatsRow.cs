/*
 * Holds one row of fiend stats built from raw cell text, and reads it back by column position, by
 * column name or as one debug string. The constructor takes every column as text, trims the text
 * columns and parses the leveling cost factor into a float, logging an error instead of throwing
 * when that parse fails. Column order is fixed: Name at 0, DescriptionLocId at 1, PowerColor at 2,
 * LevelingCostFactor at 3, BaseCost at 4, the 31 ability upgrades at 5 to 35, the two activation
 * damage values at 36 and 37, and the five icon sprite names at 38 to 42, which is why Length
 * reports 43. The index lookup, the name lookup and ToString all follow this order. A new column
 * therefore has to be added to the fields, the constructor, Length and all three methods together.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

// This is an auto generated typed version of a Google2u google sheets parsed format.

namespace Google2u
{
    /// <summary>
    /// The Serializable attribute lets Unity's serializer store instances of this class, and it
    /// includes the public fields below, so a row's values can be kept after the parse that built
    /// them.
    /// </summary>
    [Serializable]
    public class FiendStatsRow : IGoogle2uRow
    {
        /// <summary>
        /// Name is column index 0 and key "Name" in both lookups.
        /// </summary>
        public string _Name;
        public string _DescriptionLocId;
        public string _PowerColor;
        /// <summary>
        /// LevelingCostFactor is the only column converted on load. It stays at the float default
        /// of 0 when its text cannot be parsed, because the constructor then only logs.
        /// </summary>
        public float _LevelingCostFactor;

        /// <summary>
        /// BaseCost and the damage columns below look numeric but are stored as trimmed strings and
        /// are not parsed here. Any conversion happens wherever they are read.
        /// </summary>
        public string _BaseCost;
        /// <summary>
        /// There are thirty-one upgrade columns, 0 through 30, at indices 5 through 35. The index
        /// is the upgrade number plus 5, so _AbilityUpgrade12 is index 17 and key
        /// "AbilityUpgrade12".
        /// </summary>
        public string _AbilityUpgrade0;
        public string _AbilityUpgrade1;
        public string _AbilityUpgrade2;
        public string _AbilityUpgrade3;
        public string _AbilityUpgrade4;
        public string _AbilityUpgrade5;
        public string _AbilityUpgrade6;
        public string _AbilityUpgrade7;
        public string _AbilityUpgrade8;
        public string _AbilityUpgrade9;
        public string _AbilityUpgrade10;
        public string _AbilityUpgrade11;
        public string _AbilityUpgrade12;
        public string _AbilityUpgrade13;
        public string _AbilityUpgrade14;
        public string _AbilityUpgrade15;
        public string _AbilityUpgrade16;
        public string _AbilityUpgrade17;
        public string _AbilityUpgrade18;
        public string _AbilityUpgrade19;
        public string _AbilityUpgrade20;
        public string _AbilityUpgrade21;
        public string _AbilityUpgrade22;
        public string _AbilityUpgrade23;
        public string _AbilityUpgrade24;
        public string _AbilityUpgrade25;
        public string _AbilityUpgrade26;
        public string _AbilityUpgrade27;
        public string _AbilityUpgrade28;
        public string _AbilityUpgrade29;
        public string _AbilityUpgrade30;
        /// <summary>
        /// The two activation damage columns sit at indices 36 and 37, right after the last
        /// upgrade.
        /// </summary>
        public string _ActivationBaseDamage;
        public string _ActivationDamagePerLevel;

        /// <summary>
        /// The first icon column has no suffix and the others run 2 to 5, which puts them at
        /// indices 38 to 42; for example, _IconSpriteName3 is index 40.
        /// </summary>
        public string _IconSpriteName;
        public string _IconSpriteName2;
        public string _IconSpriteName3;
        public string _IconSpriteName4;
        public string _IconSpriteName5;

        static Dictionary<string, int> headerDict;

        /// <summary>
        /// The arguments follow column order after __Id. Every string argument except
        /// __LevelingCostFactor must be non-null, because Trim is called on it, and a null throws
        /// NullReferenceException so no row is produced. Trim removes leading and trailing
        /// whitespace, so " Red " is stored as "Red".
        /// </summary>
        public FiendStatsRow(string __Id, string __Name, string __DescriptionLocId, string __PowerColor, string __LevelingCostFactor, string __BaseCost, string __AbilityUpgrade0, string __AbilityUpgrade1, string __AbilityUpgrade2, string __AbilityUpgrade3, string __AbilityUpgrade4, string __AbilityUpgrade5, string __AbilityUpgrade6, string __AbilityUpgrade7, string __AbilityUpgrade8, string __AbilityUpgrade9, string __AbilityUpgrade10, string __AbilityUpgrade11, string __AbilityUpgrade12, string __AbilityUpgrade13, string __AbilityUpgrade14, string __AbilityUpgrade15, string __AbilityUpgrade16, string __AbilityUpgrade17, string __AbilityUpgrade18, string __AbilityUpgrade19, string __AbilityUpgrade20, string __AbilityUpgrade21, string __AbilityUpgrade22, string __AbilityUpgrade23, string __AbilityUpgrade24, string __AbilityUpgrade25, string __AbilityUpgrade26, string __AbilityUpgrade27, string __AbilityUpgrade28, string __AbilityUpgrade29, string __AbilityUpgrade30, string __ActivationBaseDamage, string __ActivationDamagePerLevel, string __IconSpriteName, string __IconSpriteName2, string __IconSpriteName3, string __IconSpriteName4, string __IconSpriteName5)
        {
            _Name = __Name.Trim();
            _DescriptionLocId = __DescriptionLocId.Trim();
            _PowerColor = __PowerColor.Trim();
            // tempOut receives the parsed value and is copied into the field only when the parse
            // succeeds.
            float tempOut;
            // float.TryParse accepts leading and trailing whitespace by default, which is why this
            // value is not trimmed first. The invariant culture reads the sheet's decimal point on
            // every machine.
            if(float.TryParse(__LevelingCostFactor, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out tempOut))
            {
                // AllowThousands treats commas as group separators under the invariant culture, so
                // "1,250.5" becomes 1250.5, and a decimal-comma entry such as "1,5" does not fail
                // but becomes 15.
                _LevelingCostFactor = tempOut;
            }
            else
            {
                // On failure construction still completes, so one bad cell does not stop the row
                // from loading. The message quotes the raw text so the cell can be found, and the
                // field keeps 0.
                Debug.LogError("Failed To Convert _LevelingCostFactor string: " + __LevelingCostFactor + " to float");
            }


            // The remaining columns are trimmed in the same order as the parameter list.
            _BaseCost = __BaseCost.Trim();
            _AbilityUpgrade0 = __AbilityUpgrade0.Trim();
            _AbilityUpgrade1 = __AbilityUpgrade1.Trim();
            _AbilityUpgrade2 = __AbilityUpgrade2.Trim();
            _AbilityUpgrade3 = __AbilityUpgrade3.Trim();
            _AbilityUpgrade4 = __AbilityUpgrade4.Trim();
            _AbilityUpgrade5 = __AbilityUpgrade5.Trim();
            _AbilityUpgrade6 = __AbilityUpgrade6.Trim();
            _AbilityUpgrade7 = __AbilityUpgrade7.Trim();
            _AbilityUpgrade8 = __AbilityUpgrade8.Trim();
            _AbilityUpgrade9 = __AbilityUpgrade9.Trim();
            _AbilityUpgrade10 = __AbilityUpgrade10.Trim();
            _AbilityUpgrade11 = __AbilityUpgrade11.Trim();
            _AbilityUpgrade12 = __AbilityUpgrade12.Trim();
            _AbilityUpgrade13 = __AbilityUpgrade13.Trim();
            _AbilityUpgrade14 = __AbilityUpgrade14.Trim();
            _AbilityUpgrade15 = __AbilityUpgrade15.Trim();
            _AbilityUpgrade16 = __AbilityUpgrade16.Trim();
            _AbilityUpgrade17 = __AbilityUpgrade17.Trim();
            _AbilityUpgrade18 = __AbilityUpgrade18.Trim();
            _AbilityUpgrade19 = __AbilityUpgrade19.Trim();
            _AbilityUpgrade20 = __AbilityUpgrade20.Trim();
            _AbilityUpgrade21 = __AbilityUpgrade21.Trim();
            _AbilityUpgrade22 = __AbilityUpgrade22.Trim();
            _AbilityUpgrade23 = __AbilityUpgrade23.Trim();
            _AbilityUpgrade24 = __AbilityUpgrade24.Trim();
            _AbilityUpgrade25 = __AbilityUpgrade25.Trim();
            _AbilityUpgrade26 = __AbilityUpgrade26.Trim();
            _AbilityUpgrade27 = __AbilityUpgrade27.Trim();
            _AbilityUpgrade28 = __AbilityUpgrade28.Trim();
            _AbilityUpgrade29 = __AbilityUpgrade29.Trim();
            _AbilityUpgrade30 = __AbilityUpgrade30.Trim();
            _ActivationBaseDamage = __ActivationBaseDamage.Trim();
            _ActivationDamagePerLevel = __ActivationDamagePerLevel.Trim();

            _IconSpriteName = __IconSpriteName.Trim();
            _IconSpriteName2 = __IconSpriteName2.Trim();
            _IconSpriteName3 = __IconSpriteName3.Trim();
            _IconSpriteName4 = __IconSpriteName4.Trim();
            _IconSpriteName5 = __IconSpriteName5.Trim();
        }



    /// <summary>
    /// 43 equals the number of cases in GetStringDataByIndex, indices 0 to 42. A loop from 0 to
    /// Length - 1 through the indexer visits every column exactly once.
    /// </summary>
    public int Length
    {
        get
        {
            return 43;
        }
    }

    /// <summary>
    /// This read-only indexer forwards to GetStringDataByIndex, so row[3] returns the cost factor
    /// as text and row[0] returns the name.
    /// </summary>
    public string this[int i]
    {
        get
        {
            return GetStringDataByIndex(i);
        }
    }

    /// <summary>
    /// The switch maps each position to its field and returns that field's text. An index outside 0
    /// to 42, such as -1 or 43, matches no case and returns an empty string instead of throwing.
    /// Callers therefore cannot tell an out-of-range index from an empty cell.
    /// </summary>
    public string GetStringDataByIndex(int index)
    {
            // This empty string is the fallback result when no case matches.
            string returnString = string.Empty;
            switch (index)
        {
            case  0 :
            // For a row built by the constructor, every string field comes from Trim and is
            // non-null, so these ToString calls return the field unchanged.
            returnString = _Name.ToString();
                break;
            case  1 :
            returnString = _DescriptionLocId.ToString();
                break;
            case  2 :
            returnString = _PowerColor.ToString();
                break;
            case  3 :
            // The float is formatted with the thread's current culture, not the invariant culture
            // the constructor parsed with. So 1.5 reads back as "1,5" when that culture uses a
            // decimal comma.
            returnString = _LevelingCostFactor.ToString();
                break;
            case  4 :
            returnString = _BaseCost.ToString();
                break;
            case  5 :
            returnString = _AbilityUpgrade0.ToString();
                break;
            case  6 :
            returnString = _AbilityUpgrade1.ToString();
                break;
            case  7 :
            returnString = _AbilityUpgrade2.ToString();
                break;
            case  8 :
            returnString = _AbilityUpgrade3.ToString();
                break;
            case  9 :
            returnString = _AbilityUpgrade4.ToString();
                break;
            case  10 :
            returnString = _AbilityUpgrade5.ToString();
                break;
            case  11 :
            returnString = _AbilityUpgrade6.ToString();
                break;
            case  12 :
            returnString = _AbilityUpgrade7.ToString();
                break;
            case  13 :
            returnString = _AbilityUpgrade8.ToString();
                break;
            case  14 :
            returnString = _AbilityUpgrade9.ToString();
                break;
            case  15 :
            returnString = _AbilityUpgrade10.ToString();
                break;
            case  16 :
            returnString = _AbilityUpgrade11.ToString();
                break;
            case  17 :
            returnString = _AbilityUpgrade12.ToString();
                break;
            case  18 :
            returnString = _AbilityUpgrade13.ToString();
                break;
            case  19 :
            returnString = _AbilityUpgrade14.ToString();
                break;
            case  20 :
            returnString = _AbilityUpgrade15.ToString();
                break;
            case  21 :
            returnString = _AbilityUpgrade16.ToString();
                break;
            case  22 :
            returnString = _AbilityUpgrade17.ToString();
                break;
            case  23 :
            returnString = _AbilityUpgrade18.ToString();
                break;
            case  24 :
            returnString = _AbilityUpgrade19.ToString();
                break;
            case  25 :
            returnString = _AbilityUpgrade20.ToString();
                break;
            case  26 :
            returnString = _AbilityUpgrade21.ToString();
                break;
            case  27 :
            returnString = _AbilityUpgrade22.ToString();
                break;
            case  28 :
            returnString = _AbilityUpgrade23.ToString();
                break;
            case  29 :
            returnString = _AbilityUpgrade24.ToString();
                break;
            case  30 :
            returnString = _AbilityUpgrade25.ToString();
                break;
            case  31 :
            returnString = _AbilityUpgrade26.ToString();
                break;
            case  32 :
            returnString = _AbilityUpgrade27.ToString();
                break;
            case  33 :
            returnString = _AbilityUpgrade28.ToString();
                break;
            case  34 :
            returnString = _AbilityUpgrade29.ToString();
                break;
            case  35 :
            returnString = _AbilityUpgrade30.ToString();
                break;
            case  36 :
            returnString = _ActivationBaseDamage.ToString();
                break;
            case  37 :
            returnString = _ActivationDamagePerLevel.ToString();
                break;
            case  38 :
            returnString = _IconSpriteName.ToString();
                break;
            case  39 :
            returnString = _IconSpriteName2.ToString();
                break;
            case  40 :
            returnString = _IconSpriteName3.ToString();
                break;
            case  41 :
            returnString = _IconSpriteName4.ToString();
                break;
            case  42 :
            returnString = _IconSpriteName5.ToString();
                break;


        }
        return returnString;
    }


    /// <summary>
    /// Keys are the column names without the leading underscore. The switch matches them exactly
    /// and case-sensitively, so "name" or "_Name" matches nothing and returns an empty string, the
    /// same fallback as an unknown index.
    /// </summary>
    public string GetStringData(string colID)
    {
            // The fallback for an unmatched key is the empty string, set here.
            string returnString = string.Empty;
            switch (colID)
        {
            case "Name":
            returnString = _Name.ToString();
                break;
            case "DescriptionLocId":
            returnString = _DescriptionLocId.ToString();
                break;
            case "PowerColor":
            returnString = _PowerColor.ToString();
                break;
            case "LevelingCostFactor":
            // As with index 3, this formats with the current culture, so the text can differ
            // between machines for the same stored value.
            returnString = _LevelingCostFactor.ToString();
                break;
            case "BaseCost":
            returnString = _BaseCost.ToString();
                break;
            case "AbilityUpgrade0":
            returnString = _AbilityUpgrade0.ToString();
                break;
            case "AbilityUpgrade1":
            returnString = _AbilityUpgrade1.ToString();
                break;
            case "AbilityUpgrade2":
            returnString = _AbilityUpgrade2.ToString();
                break;
            case "AbilityUpgrade3":
            returnString = _AbilityUpgrade3.ToString();
                break;
            case "AbilityUpgrade4":
            returnString = _AbilityUpgrade4.ToString();
                break;
            case "AbilityUpgrade5":
            returnString = _AbilityUpgrade5.ToString();
                break;
            case "AbilityUpgrade6":
            returnString = _AbilityUpgrade6.ToString();
                break;
            case "AbilityUpgrade7":
            returnString = _AbilityUpgrade7.ToString();
                break;
            case "AbilityUpgrade8":
            returnString = _AbilityUpgrade8.ToString();
                break;
            case "AbilityUpgrade9":
            returnString = _AbilityUpgrade9.ToString();
                break;
            case "AbilityUpgrade10":
            returnString = _AbilityUpgrade10.ToString();
                break;
            case "AbilityUpgrade11":
            returnString = _AbilityUpgrade11.ToString();
                break;
            case "AbilityUpgrade12":
            returnString = _AbilityUpgrade12.ToString();
                break;
            case "AbilityUpgrade13":
            returnString = _AbilityUpgrade13.ToString();
                break;
            case "AbilityUpgrade14":
            returnString = _AbilityUpgrade14.ToString();
                break;
            case "AbilityUpgrade15":
            returnString = _AbilityUpgrade15.ToString();
                break;
            case "AbilityUpgrade16":
            returnString = _AbilityUpgrade16.ToString();
                break;
            case "AbilityUpgrade17":
            returnString = _AbilityUpgrade17.ToString();
                break;
            case "AbilityUpgrade18":
            returnString = _AbilityUpgrade18.ToString();
                break;
            case "AbilityUpgrade19":
            returnString = _AbilityUpgrade19.ToString();
                break;
            case "AbilityUpgrade20":
            returnString = _AbilityUpgrade20.ToString();
                break;
            case "AbilityUpgrade21":
            returnString = _AbilityUpgrade21.ToString();
                break;
            case "AbilityUpgrade22":
            returnString = _AbilityUpgrade22.ToString();
                break;
            case "AbilityUpgrade23":
            returnString = _AbilityUpgrade23.ToString();
                break;
            case "AbilityUpgrade24":
            returnString = _AbilityUpgrade24.ToString();
                break;
            case "AbilityUpgrade25":
            returnString = _AbilityUpgrade25.ToString();
                break;
            case "AbilityUpgrade26":
            returnString = _AbilityUpgrade26.ToString();
                break;
            case "AbilityUpgrade27":
            returnString = _AbilityUpgrade27.ToString();
                break;
            case "AbilityUpgrade28":
            returnString = _AbilityUpgrade28.ToString();
                break;
            case "AbilityUpgrade29":
            returnString = _AbilityUpgrade29.ToString();
                break;
            case "AbilityUpgrade30":
            returnString = _AbilityUpgrade30.ToString();
                break;
            case "ActivationBaseDamage":
            returnString = _ActivationBaseDamage.ToString();
                break;
            case "ActivationDamagePerLevel":
            returnString = _ActivationDamagePerLevel.ToString();
                break;
            case "IconSpriteName":
            returnString = _IconSpriteName.ToString();
                break;
            case "IconSpriteName2":
            returnString = _IconSpriteName2.ToString();
                break;
            case "IconSpriteName3":
            returnString = _IconSpriteName3.ToString();
                break;
            case "IconSpriteName4":
            returnString = _IconSpriteName4.ToString();
                break;
            case "IconSpriteName5":
            returnString = _IconSpriteName5.ToString();
                break;


        }
        return returnString;
    }

    /// <summary>
    /// This builds one line of "{Key : value} " pairs in column order, for example "{Name : X}
    /// {DescriptionLocId : Y} ", so the result always ends with a space. Each += creates a new
    /// string, giving 43 concatenations per call.
    /// </summary>
    public override string ToString()
    {
        string returnString = string.Empty;
        returnString += "{Name : " + _Name.ToString() + "} ";
        returnString += "{DescriptionLocId : " + _DescriptionLocId.ToString() + "} ";
        returnString += "{PowerColor : " + _PowerColor.ToString() + "} ";
        // This value uses the current culture as well, matching what both lookups return for this
        // column.
        returnString += "{LevelingCostFactor : " + _LevelingCostFactor.ToString() + "} ";
        returnString += "{BaseCost : " + _BaseCost.ToString() + "} ";
        returnString += "{AbilityUpgrade0 : " + _AbilityUpgrade0.ToString() + "} ";
        returnString += "{AbilityUpgrade1 : " + _AbilityUpgrade1.ToString() + "} ";
        returnString += "{AbilityUpgrade2 : " + _AbilityUpgrade2.ToString() + "} ";
        returnString += "{AbilityUpgrade3 : " + _AbilityUpgrade3.ToString() + "} ";
        returnString += "{AbilityUpgrade4 : " + _AbilityUpgrade4.ToString() + "} ";
        returnString += "{AbilityUpgrade5 : " + _AbilityUpgrade5.ToString() + "} ";
        returnString += "{AbilityUpgrade6 : " + _AbilityUpgrade6.ToString() + "} ";
        returnString += "{AbilityUpgrade7 : " + _AbilityUpgrade7.ToString() + "} ";
        returnString += "{AbilityUpgrade8 : " + _AbilityUpgrade8.ToString() + "} ";
        returnString += "{AbilityUpgrade9 : " + _AbilityUpgrade9.ToString() + "} ";
        returnString += "{AbilityUpgrade10 : " + _AbilityUpgrade10.ToString() + "} ";
        returnString += "{AbilityUpgrade11 : " + _AbilityUpgrade11.ToString() + "} ";
        returnString += "{AbilityUpgrade12 : " + _AbilityUpgrade12.ToString() + "} ";
        returnString += "{AbilityUpgrade13 : " + _AbilityUpgrade13.ToString() + "} ";
        returnString += "{AbilityUpgrade14 : " + _AbilityUpgrade14.ToString() + "} ";
        returnString += "{AbilityUpgrade15 : " + _AbilityUpgrade15.ToString() + "} ";
        returnString += "{AbilityUpgrade16 : " + _AbilityUpgrade16.ToString() + "} ";
        returnString += "{AbilityUpgrade17 : " + _AbilityUpgrade17.ToString() + "} ";
        returnString += "{AbilityUpgrade18 : " + _AbilityUpgrade18.ToString() + "} ";
        returnString += "{AbilityUpgrade19 : " + _AbilityUpgrade19.ToString() + "} ";
        returnString += "{AbilityUpgrade20 : " + _AbilityUpgrade20.ToString() + "} ";
        returnString += "{AbilityUpgrade21 : " + _AbilityUpgrade21.ToString() + "} ";
        returnString += "{AbilityUpgrade22 : " + _AbilityUpgrade22.ToString() + "} ";
        returnString += "{AbilityUpgrade23 : " + _AbilityUpgrade23.ToString() + "} ";
        returnString += "{AbilityUpgrade24 : " + _AbilityUpgrade24.ToString() + "} ";
        returnString += "{AbilityUpgrade25 : " + _AbilityUpgrade25.ToString() + "} ";
        returnString += "{AbilityUpgrade26 : " + _AbilityUpgrade26.ToString() + "} ";
        returnString += "{AbilityUpgrade27 : " + _AbilityUpgrade27.ToString() + "} ";
        returnString += "{AbilityUpgrade28 : " + _AbilityUpgrade28.ToString() + "} ";
        returnString += "{AbilityUpgrade29 : " + _AbilityUpgrade29.ToString() + "} ";
        returnString += "{AbilityUpgrade30 : " + _AbilityUpgrade30.ToString() + "} ";
        returnString += "{ActivationBaseDamage : " + _ActivationBaseDamage.ToString() + "} ";
        returnString += "{ActivationDamagePerLevel : " + _ActivationDamagePerLevel.ToString() + "} ";
        returnString += "{IconSpriteName : " + _IconSpriteName.ToString() + "} ";
        returnString += "{IconSpriteName2 : " + _IconSpriteName2.ToString() + "} ";
        returnString += "{IconSpriteName3 : " + _IconSpriteName3.ToString() + "} ";
        returnString += "{IconSpriteName4 : " + _IconSpriteName4.ToString() + "} ";
        returnString += "{IconSpriteName5 : " + _IconSpriteName5.ToString() + "} ";
        // Every column appears exactly once, with the same keys GetStringData accepts, so the
        // output can be checked against a name lookup.
        return returnString;
    }
}




}
