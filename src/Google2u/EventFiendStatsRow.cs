/*
 * Holds one spreadsheet row of fiend stats as 45 public fields. 44 of them are trimmed strings,
 * and one, _LevelingCostFactor, is a float parsed at construction. The constructor is the only
 * place values are cleaned or converted. After that, the three readers (the this[] indexer through
 * GetStringDataByIndex, GetStringData by column name, and ToString) only format what the fields
 * hold. Index order, column-name order and ToString order follow the same sequence, from
 * BaseHeroId at 0 to IconSpriteName5 at 44, and Length reports that count. The class is marked
 * Serializable and its fields are public and writable, so readers and serializers see whatever a
 * caller last assigned.
 */
namespace Google2u {
	using System;
	
	/// <summary>
	/// This class holds all of the data for a single row in a spreadsheet.
	/// Each data cell can be accessed directly via the field name or by index using
	/// the this[] operator.
	/// </summary>
	[System.Serializable()]
	public class EventFiendStatsRow : Google2u.IGoogle2uRow {
		/// <summary>
		/// This is the constructor that takes a string for each cell in this row
		/// and fills in all the data.  There is no chance of mixing these up
		/// because each parameter is named with the field it is intended for.
		/// </summary>
		public EventFiendStatsRow(string __Id, string __BaseHeroId, string __EventType, string __Name, string __DescriptionLocId, string __PowerColor, string __LevelingCostFactor, string __BaseCost, string __AbilityUpgrade0, string __AbilityUpgrade1, string __AbilityUpgrade2, string __AbilityUpgrade3, string __AbilityUpgrade4, string __AbilityUpgrade5, string __AbilityUpgrade6, string __AbilityUpgrade7, string __AbilityUpgrade8, string __AbilityUpgrade9, string __AbilityUpgrade10, string __AbilityUpgrade11, string __AbilityUpgrade12, string __AbilityUpgrade13, string __AbilityUpgrade14, string __AbilityUpgrade15, string __AbilityUpgrade16, string __AbilityUpgrade17, string __AbilityUpgrade18, string __AbilityUpgrade19, string __AbilityUpgrade20, string __AbilityUpgrade21, string __AbilityUpgrade22, string __AbilityUpgrade23, string __AbilityUpgrade24, string __AbilityUpgrade25, string __AbilityUpgrade26, string __AbilityUpgrade27, string __AbilityUpgrade28, string __AbilityUpgrade29, string __AbilityUpgrade30, string __ActivationBaseDamage, string __ActivationDamagePerLevel, string __IconSpriteName, string __IconSpriteName2, string __IconSpriteName3, string __IconSpriteName4, string __IconSpriteName5 ) {
			// Every string argument must be non-null, since Trim is called on each one and a null
			// would throw NullReferenceException before the row is built. Trim strips leading and
			// trailing whitespace from the cell text, so " Red " is stored as "Red", while inner
			// spaces are kept.
			this._BaseHeroId = __BaseHeroId.Trim();
			this._EventType = __EventType.Trim();
			this._Name = __Name.Trim();
			this._DescriptionLocId = __DescriptionLocId.Trim();
			this._PowerColor = __PowerColor.Trim();
			// This is the only typed column. Unlike the string columns it is not trimmed first,
			// because the default number style used by float.TryParse already allows leading and
			// trailing whitespace, so " 1.07 " parses to 1.07f.
			float __LevelingCostFactorOut;
			// TryParse does not throw here: a null, empty or non-numeric cell simply returns false
			// and falls into the else branch.
			if(float.TryParse(__LevelingCostFactor, out __LevelingCostFactorOut)) {
				this._LevelingCostFactor = __LevelingCostFactorOut;
			} else {
				// The failure is logged to the Unity console and construction continues, so
				// _LevelingCostFactor keeps the float default of 0. A row with "abc" in this cell
				// ends up with a factor of 0 rather than being rejected.
				UnityEngine.Debug.LogError("Failed To Convert _LevelingCostFactor string: " + __LevelingCostFactor + " to float");
			}
			// BaseCost is kept as trimmed text even though it holds a cost; nothing in this class
			// converts it to a number.
			this._BaseCost = __BaseCost.Trim();
			// AbilityUpgrade0 through AbilityUpgrade30 are 31 consecutive text cells, occupying
			// indices 7 to 37 in GetStringDataByIndex.
			this._AbilityUpgrade0 = __AbilityUpgrade0.Trim();
			this._AbilityUpgrade1 = __AbilityUpgrade1.Trim();
			this._AbilityUpgrade2 = __AbilityUpgrade2.Trim();
			this._AbilityUpgrade3 = __AbilityUpgrade3.Trim();
			this._AbilityUpgrade4 = __AbilityUpgrade4.Trim();
			this._AbilityUpgrade5 = __AbilityUpgrade5.Trim();
			this._AbilityUpgrade6 = __AbilityUpgrade6.Trim();
			this._AbilityUpgrade7 = __AbilityUpgrade7.Trim();
			this._AbilityUpgrade8 = __AbilityUpgrade8.Trim();
			this._AbilityUpgrade9 = __AbilityUpgrade9.Trim();
			this._AbilityUpgrade10 = __AbilityUpgrade10.Trim();
			this._AbilityUpgrade11 = __AbilityUpgrade11.Trim();
			this._AbilityUpgrade12 = __AbilityUpgrade12.Trim();
			this._AbilityUpgrade13 = __AbilityUpgrade13.Trim();
			this._AbilityUpgrade14 = __AbilityUpgrade14.Trim();
			this._AbilityUpgrade15 = __AbilityUpgrade15.Trim();
			this._AbilityUpgrade16 = __AbilityUpgrade16.Trim();
			this._AbilityUpgrade17 = __AbilityUpgrade17.Trim();
			this._AbilityUpgrade18 = __AbilityUpgrade18.Trim();
			this._AbilityUpgrade19 = __AbilityUpgrade19.Trim();
			this._AbilityUpgrade20 = __AbilityUpgrade20.Trim();
			this._AbilityUpgrade21 = __AbilityUpgrade21.Trim();
			this._AbilityUpgrade22 = __AbilityUpgrade22.Trim();
			this._AbilityUpgrade23 = __AbilityUpgrade23.Trim();
			this._AbilityUpgrade24 = __AbilityUpgrade24.Trim();
			this._AbilityUpgrade25 = __AbilityUpgrade25.Trim();
			this._AbilityUpgrade26 = __AbilityUpgrade26.Trim();
			this._AbilityUpgrade27 = __AbilityUpgrade27.Trim();
			this._AbilityUpgrade28 = __AbilityUpgrade28.Trim();
			this._AbilityUpgrade29 = __AbilityUpgrade29.Trim();
			this._AbilityUpgrade30 = __AbilityUpgrade30.Trim();
			// The two activation damage cells are stored as text as well, at indices 38 and 39.
			this._ActivationBaseDamage = __ActivationBaseDamage.Trim();
			this._ActivationDamagePerLevel = __ActivationDamagePerLevel.Trim();
			// The five icon sprite names are the last columns, at indices 40 to 44.
			this._IconSpriteName = __IconSpriteName.Trim();
			this._IconSpriteName2 = __IconSpriteName2.Trim();
			this._IconSpriteName3 = __IconSpriteName3.Trim();
			this._IconSpriteName4 = __IconSpriteName4.Trim();
			this._IconSpriteName5 = __IconSpriteName5.Trim();
		}
		
		/// <summary>
		/// The number of data fields, used for integrity checking
		/// </summary>
		public int Length { 
			// A fixed count matching the fields reachable through GetStringDataByIndex, indices 0
			// to 44. If a column is added or removed, this number, both switch statements and
			// ToString must change together, or the index lookup and the count disagree.
			get {return 45;}
		}
		
		/// <summary>
		/// This allows you to access the data elements by index position.
		/// This is discouraged because it is not clear what column each index
		/// is referring to, and because it is a lot slower than using
		/// the data fields directly.
		/// </summary>
		public string this[int i] {
			// Pure delegation, so the indexer has the same out-of-range behavior as
			// GetStringDataByIndex: it returns an empty string instead of throwing.
			get {
				return GetStringDataByIndex(i);
			}
		}
		
        /// <summary>
        /// This function returns the string value based on the index Id
        /// </summary>
		public string GetStringDataByIndex(int index) {
			// Starting from string.Empty gives the result for any index with no case, so -1 or 45
			// returns "" rather than throwing.
			string rString = string.Empty;
			// Indices follow sheet column order. In the upgrade block the index is the upgrade
			// number plus 7, so index 20 maps to _AbilityUpgrade13 and index 37 to
			// _AbilityUpgrade30.
			switch(index) {
				case 0:
					// Calling ToString on a string field returns the same text, but it throws if a
					// caller has set the public field to null after construction. The same holds
					// for every string case below.
					rString = _BaseHeroId.ToString();
					break;
				case 1:
					rString = _EventType.ToString();
					break;
				case 2:
					rString = _Name.ToString();
					break;
				case 3:
					rString = _DescriptionLocId.ToString();
					break;
				case 4:
					rString = _PowerColor.ToString();
					break;
				case 5:
					// The one case that formats a number. float.ToString uses the current culture,
					// so 1.07f may come back as "1.07" or "1,07" depending on the machine's
					// settings.
					rString = _LevelingCostFactor.ToString();
					break;
				case 6:
					rString = _BaseCost.ToString();
					break;
				case 7:
					rString = _AbilityUpgrade0.ToString();
					break;
				case 8:
					rString = _AbilityUpgrade1.ToString();
					break;
				case 9:
					rString = _AbilityUpgrade2.ToString();
					break;
				case 10:
					rString = _AbilityUpgrade3.ToString();
					break;
				case 11:
					rString = _AbilityUpgrade4.ToString();
					break;
				case 12:
					rString = _AbilityUpgrade5.ToString();
					break;
				case 13:
					rString = _AbilityUpgrade6.ToString();
					break;
				case 14:
					rString = _AbilityUpgrade7.ToString();
					break;
				case 15:
					rString = _AbilityUpgrade8.ToString();
					break;
				case 16:
					rString = _AbilityUpgrade9.ToString();
					break;
				case 17:
					rString = _AbilityUpgrade10.ToString();
					break;
				case 18:
					rString = _AbilityUpgrade11.ToString();
					break;
				case 19:
					rString = _AbilityUpgrade12.ToString();
					break;
				case 20:
					rString = _AbilityUpgrade13.ToString();
					break;
				case 21:
					rString = _AbilityUpgrade14.ToString();
					break;
				case 22:
					rString = _AbilityUpgrade15.ToString();
					break;
				case 23:
					rString = _AbilityUpgrade16.ToString();
					break;
				case 24:
					rString = _AbilityUpgrade17.ToString();
					break;
				case 25:
					rString = _AbilityUpgrade18.ToString();
					break;
				case 26:
					rString = _AbilityUpgrade19.ToString();
					break;
				case 27:
					rString = _AbilityUpgrade20.ToString();
					break;
				case 28:
					rString = _AbilityUpgrade21.ToString();
					break;
				case 29:
					rString = _AbilityUpgrade22.ToString();
					break;
				case 30:
					rString = _AbilityUpgrade23.ToString();
					break;
				case 31:
					rString = _AbilityUpgrade24.ToString();
					break;
				case 32:
					rString = _AbilityUpgrade25.ToString();
					break;
				case 33:
					rString = _AbilityUpgrade26.ToString();
					break;
				case 34:
					rString = _AbilityUpgrade27.ToString();
					break;
				case 35:
					rString = _AbilityUpgrade28.ToString();
					break;
				case 36:
					rString = _AbilityUpgrade29.ToString();
					break;
				case 37:
					// Index 37 closes the upgrade block; indices 38 onward are the damage and icon
					// columns.
					rString = _AbilityUpgrade30.ToString();
					break;
				case 38:
					rString = _ActivationBaseDamage.ToString();
					break;
				case 39:
					rString = _ActivationDamagePerLevel.ToString();
					break;
				case 40:
					rString = _IconSpriteName.ToString();
					break;
				case 41:
					rString = _IconSpriteName2.ToString();
					break;
				case 42:
					rString = _IconSpriteName3.ToString();
					break;
				case 43:
					rString = _IconSpriteName4.ToString();
					break;
				case 44:
					rString = _IconSpriteName5.ToString();
					break;
			}
			return rString;
		}

        /// <summary>
        /// This function returns the string value based on the Column Id.
        /// </summary>
		public string GetStringData(string colID) {
			// As with the index lookup, an unmatched column ID leaves this as the empty string, so
			// a misspelled name yields "" rather than an error.
			string rString = string.Empty;
			// Matching is exact and case-sensitive on the column name without the leading
			// underscore: "Name" matches, but "name" and "_Name" do not. A null colID matches no
			// case and also returns "".
			switch(colID) {
				case "BaseHeroId":
					rString = _BaseHeroId.ToString();
					break;
				case "EventType":
					rString = _EventType.ToString();
					break;
				case "Name":
					rString = _Name.ToString();
					break;
				case "DescriptionLocId":
					rString = _DescriptionLocId.ToString();
					break;
				case "PowerColor":
					rString = _PowerColor.ToString();
					break;
				case "LevelingCostFactor":
					// Uses the same culture-dependent float formatting as index 5 in the index
					// lookup.
					rString = _LevelingCostFactor.ToString();
					break;
				case "BaseCost":
					rString = _BaseCost.ToString();
					break;
				case "AbilityUpgrade0":
					rString = _AbilityUpgrade0.ToString();
					break;
				case "AbilityUpgrade1":
					rString = _AbilityUpgrade1.ToString();
					break;
				case "AbilityUpgrade2":
					rString = _AbilityUpgrade2.ToString();
					break;
				case "AbilityUpgrade3":
					rString = _AbilityUpgrade3.ToString();
					break;
				case "AbilityUpgrade4":
					rString = _AbilityUpgrade4.ToString();
					break;
				case "AbilityUpgrade5":
					rString = _AbilityUpgrade5.ToString();
					break;
				case "AbilityUpgrade6":
					rString = _AbilityUpgrade6.ToString();
					break;
				case "AbilityUpgrade7":
					rString = _AbilityUpgrade7.ToString();
					break;
				case "AbilityUpgrade8":
					rString = _AbilityUpgrade8.ToString();
					break;
				case "AbilityUpgrade9":
					rString = _AbilityUpgrade9.ToString();
					break;
				case "AbilityUpgrade10":
					rString = _AbilityUpgrade10.ToString();
					break;
				case "AbilityUpgrade11":
					rString = _AbilityUpgrade11.ToString();
					break;
				case "AbilityUpgrade12":
					rString = _AbilityUpgrade12.ToString();
					break;
				case "AbilityUpgrade13":
					rString = _AbilityUpgrade13.ToString();
					break;
				case "AbilityUpgrade14":
					rString = _AbilityUpgrade14.ToString();
					break;
				case "AbilityUpgrade15":
					rString = _AbilityUpgrade15.ToString();
					break;
				case "AbilityUpgrade16":
					rString = _AbilityUpgrade16.ToString();
					break;
				case "AbilityUpgrade17":
					rString = _AbilityUpgrade17.ToString();
					break;
				case "AbilityUpgrade18":
					rString = _AbilityUpgrade18.ToString();
					break;
				case "AbilityUpgrade19":
					rString = _AbilityUpgrade19.ToString();
					break;
				case "AbilityUpgrade20":
					rString = _AbilityUpgrade20.ToString();
					break;
				case "AbilityUpgrade21":
					rString = _AbilityUpgrade21.ToString();
					break;
				case "AbilityUpgrade22":
					rString = _AbilityUpgrade22.ToString();
					break;
				case "AbilityUpgrade23":
					rString = _AbilityUpgrade23.ToString();
					break;
				case "AbilityUpgrade24":
					rString = _AbilityUpgrade24.ToString();
					break;
				case "AbilityUpgrade25":
					rString = _AbilityUpgrade25.ToString();
					break;
				case "AbilityUpgrade26":
					rString = _AbilityUpgrade26.ToString();
					break;
				case "AbilityUpgrade27":
					rString = _AbilityUpgrade27.ToString();
					break;
				case "AbilityUpgrade28":
					rString = _AbilityUpgrade28.ToString();
					break;
				case "AbilityUpgrade29":
					rString = _AbilityUpgrade29.ToString();
					break;
				case "AbilityUpgrade30":
					rString = _AbilityUpgrade30.ToString();
					break;
				case "ActivationBaseDamage":
					rString = _ActivationBaseDamage.ToString();
					break;
				case "ActivationDamagePerLevel":
					rString = _ActivationDamagePerLevel.ToString();
					break;
				case "IconSpriteName":
					rString = _IconSpriteName.ToString();
					break;
				case "IconSpriteName2":
					rString = _IconSpriteName2.ToString();
					break;
				case "IconSpriteName3":
					rString = _IconSpriteName3.ToString();
					break;
				case "IconSpriteName4":
					rString = _IconSpriteName4.ToString();
					break;
				case "IconSpriteName5":
					rString = _IconSpriteName5.ToString();
					break;
			}
			return rString;
		}

        /// <summary>
        /// This function returns a concatenation in string of the whole row
        /// </summary>		
		public override string ToString() {
			// Builds the text by repeated concatenation, one "{Column : value} " block per field
			// in index order, so the result ends with a trailing space. For example, a row whose
			// first two cells are "h1" and "Event" starts "{BaseHeroId : h1} {EventType : Event}
			// ".
			string rString = string.Empty;
			rString += "{BaseHeroId : " + _BaseHeroId.ToString() + "} ";
			rString += "{EventType : " + _EventType.ToString() + "} ";
			rString += "{Name : " + _Name.ToString() + "} ";
			rString += "{DescriptionLocId : " + _DescriptionLocId.ToString() + "} ";
			rString += "{PowerColor : " + _PowerColor.ToString() + "} ";
			// The float is formatted with the current culture here too, so the decimal separator
			// depends on the machine.
			rString += "{LevelingCostFactor : " + _LevelingCostFactor.ToString() + "} ";
			rString += "{BaseCost : " + _BaseCost.ToString() + "} ";
			rString += "{AbilityUpgrade0 : " + _AbilityUpgrade0.ToString() + "} ";
			rString += "{AbilityUpgrade1 : " + _AbilityUpgrade1.ToString() + "} ";
			rString += "{AbilityUpgrade2 : " + _AbilityUpgrade2.ToString() + "} ";
			rString += "{AbilityUpgrade3 : " + _AbilityUpgrade3.ToString() + "} ";
			rString += "{AbilityUpgrade4 : " + _AbilityUpgrade4.ToString() + "} ";
			rString += "{AbilityUpgrade5 : " + _AbilityUpgrade5.ToString() + "} ";
			rString += "{AbilityUpgrade6 : " + _AbilityUpgrade6.ToString() + "} ";
			rString += "{AbilityUpgrade7 : " + _AbilityUpgrade7.ToString() + "} ";
			rString += "{AbilityUpgrade8 : " + _AbilityUpgrade8.ToString() + "} ";
			rString += "{AbilityUpgrade9 : " + _AbilityUpgrade9.ToString() + "} ";
			rString += "{AbilityUpgrade10 : " + _AbilityUpgrade10.ToString() + "} ";
			rString += "{AbilityUpgrade11 : " + _AbilityUpgrade11.ToString() + "} ";
			rString += "{AbilityUpgrade12 : " + _AbilityUpgrade12.ToString() + "} ";
			rString += "{AbilityUpgrade13 : " + _AbilityUpgrade13.ToString() + "} ";
			rString += "{AbilityUpgrade14 : " + _AbilityUpgrade14.ToString() + "} ";
			rString += "{AbilityUpgrade15 : " + _AbilityUpgrade15.ToString() + "} ";
			rString += "{AbilityUpgrade16 : " + _AbilityUpgrade16.ToString() + "} ";
			rString += "{AbilityUpgrade17 : " + _AbilityUpgrade17.ToString() + "} ";
			rString += "{AbilityUpgrade18 : " + _AbilityUpgrade18.ToString() + "} ";
			rString += "{AbilityUpgrade19 : " + _AbilityUpgrade19.ToString() + "} ";
			rString += "{AbilityUpgrade20 : " + _AbilityUpgrade20.ToString() + "} ";
			rString += "{AbilityUpgrade21 : " + _AbilityUpgrade21.ToString() + "} ";
			rString += "{AbilityUpgrade22 : " + _AbilityUpgrade22.ToString() + "} ";
			rString += "{AbilityUpgrade23 : " + _AbilityUpgrade23.ToString() + "} ";
			rString += "{AbilityUpgrade24 : " + _AbilityUpgrade24.ToString() + "} ";
			rString += "{AbilityUpgrade25 : " + _AbilityUpgrade25.ToString() + "} ";
			rString += "{AbilityUpgrade26 : " + _AbilityUpgrade26.ToString() + "} ";
			rString += "{AbilityUpgrade27 : " + _AbilityUpgrade27.ToString() + "} ";
			rString += "{AbilityUpgrade28 : " + _AbilityUpgrade28.ToString() + "} ";
			rString += "{AbilityUpgrade29 : " + _AbilityUpgrade29.ToString() + "} ";
			rString += "{AbilityUpgrade30 : " + _AbilityUpgrade30.ToString() + "} ";
			rString += "{ActivationBaseDamage : " + _ActivationBaseDamage.ToString() + "} ";
			rString += "{ActivationDamagePerLevel : " + _ActivationDamagePerLevel.ToString() + "} ";
			rString += "{IconSpriteName : " + _IconSpriteName.ToString() + "} ";
			rString += "{IconSpriteName2 : " + _IconSpriteName2.ToString() + "} ";
			rString += "{IconSpriteName3 : " + _IconSpriteName3.ToString() + "} ";
			rString += "{IconSpriteName4 : " + _IconSpriteName4.ToString() + "} ";
			// Like the other readers, this throws if any string field has been set to null after
			// construction.
			rString += "{IconSpriteName5 : " + _IconSpriteName5.ToString() + "} ";
			return rString;
		}

    /// <summary>
    /// The Base Hero which this fiend's stats are based on
    /// </summary>
    public string _BaseHeroId; // STRING type
    /// <summary>
    /// Each field from here on is public and writable. A value assigned directly bypasses the
    /// trimming and parsing the constructor applies, and every reader returns it as assigned.
    /// </summary>
    public string _EventType; // STRING type
    /// <summary>
    /// Read back as index 2, or as column "Name" in GetStringData.
    /// </summary>
    public string _Name; // STRING type
    /// <summary>
    /// Description of this fiend, shown to users
    /// </summary>
    public string _DescriptionLocId; // STRING type
    /// <summary>
    /// The color of creature's activation power.
    /// </summary>
    public string _PowerColor; // STRING type
    /// <summary>
    /// g.ex. 1.07
    /// </summary>
    public float _LevelingCostFactor; // FLOAT type
    /// <summary>
    /// Base Gold Cost of this hero, (cost is based on the last owned creature)
    /// </summary>
    public string _BaseCost; // STRING type
    /// <summary>
    /// The upgrade fields are plain text cells with no parsing. Each one's position in the index
    /// lookup is 7 plus the number in its name, so _AbilityUpgrade0 is index 7.
    /// </summary>
    public string _AbilityUpgrade0; // STRING type
    public string _AbilityUpgrade1; // STRING type
    public string _AbilityUpgrade2; // STRING type
    public string _AbilityUpgrade3; // STRING type
    public string _AbilityUpgrade4; // STRING type
    public string _AbilityUpgrade5; // STRING type
    public string _AbilityUpgrade6; // STRING type
    public string _AbilityUpgrade7; // STRING type
    public string _AbilityUpgrade8; // STRING type
    public string _AbilityUpgrade9; // STRING type
    public string _AbilityUpgrade10; // STRING type
    public string _AbilityUpgrade11; // STRING type
    public string _AbilityUpgrade12; // STRING type
    public string _AbilityUpgrade13; // STRING type
    public string _AbilityUpgrade14; // STRING type
    public string _AbilityUpgrade15; // STRING type
    public string _AbilityUpgrade16; // STRING type
    public string _AbilityUpgrade17; // STRING type
    public string _AbilityUpgrade18; // STRING type
    public string _AbilityUpgrade19; // STRING type
    public string _AbilityUpgrade20; // STRING type
    public string _AbilityUpgrade21; // STRING type
    public string _AbilityUpgrade22; // STRING type
    public string _AbilityUpgrade23; // STRING type
    public string _AbilityUpgrade24; // STRING type
    public string _AbilityUpgrade25; // STRING type
    public string _AbilityUpgrade26; // STRING type
    public string _AbilityUpgrade27; // STRING type
    public string _AbilityUpgrade28; // STRING type
    public string _AbilityUpgrade29; // STRING type
    public string _AbilityUpgrade30; // STRING type
    /// <summary>
    /// Damage values are stored as text; nothing in this class converts them to numbers.
    /// </summary>
    public string _ActivationBaseDamage; // STRING type
    public string _ActivationDamagePerLevel; // STRING type
    /// <summary>
    /// The readers match these by the column names "IconSpriteName" and "IconSpriteName2" to
    /// "IconSpriteName5"; the first has no digit suffix.
    /// </summary>
    public string _IconSpriteName; // STRING type
    public string _IconSpriteName2; // STRING type
    public string _IconSpriteName3; // STRING type
    public string _IconSpriteName4; // STRING type
    /// <summary>
    /// The last field, at index 44, is the highest index within Length's count of 45.
    /// </summary>
    public string _IconSpriteName5; // STRING type
	}
}
