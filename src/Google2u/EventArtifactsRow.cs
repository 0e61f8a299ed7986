/*
 * Represents one event artifact row: it turns the string columns it receives into typed fields and
 * gives them back as strings by column position or by column name. The constructor trims the text
 * columns, parses Rarity and MaxLevel as int, and parses the two flags as bool. A value that fails
 * to parse is logged, and its field keeps its default. GetStringDataByIndex, the indexer and
 * GetStringData share one column order, and ToString prints all the columns.
 */
namespace Google2u
{
	using System;
	using System.Collections.Generic;
	
	/// <summary>
	/// Marked serializable. All data lives in public fields, and the id passed to the constructor
	/// is not one of them.
	/// </summary>
	[System.Serializable]
	public class EventArtifactsRow : IGoogle2uRow
	{
		public string _EventType;
		/// <summary>
		/// Parsed from the rarity column; the table in EventArtifacts uses values 0 to 3.
		/// </summary>
		public int _Rarity;
		public string _NameLocId;
		public string _DescriptionLocId;
		public string _SpriteName;
		public string _Ability;
		/// <summary>
		/// Parsed from the flag column; in the table, only the rarity-3 rows set it.
		/// </summary>
		public bool _HasSecondaryAbility;
		public string _SecondaryAbility;
		public bool _IsValid;
		public int _MaxLevel;
		public string _PurchaseDefinition;
		
		private static Dictionary<string, int> _ColNamesDB;
		/// <summary>
		/// Every text argument must be non-null, because Trim is called on it. The parsed columns
		/// go through TryParse instead, which returns false for null. __Id is accepted but not
		/// stored.
		/// </summary>
		public EventArtifactsRow (string __Id, string __EventType, string __Rarity, string __NameLocId, string __DescriptionLocId, string __SpriteName, string __Ability, string __HasSecondaryAbility, string __SecondaryAbility, string __IsValid, string __MaxLevel, string __PurchaseDefinition)
		{ 
			this._EventType = __EventType.Trim();
			int _RarityTemp;
			// If the parse fails, _Rarity keeps its default of 0, the same value the lowest-rarity
			// rows carry, so only the log shows that the input was bad.
			if( int.TryParse(__Rarity, out _RarityTemp) )
			{
				this._Rarity = _RarityTemp;
			}
			else
			{
				UnityEngine.Debug.LogError("Failed To Convert _Rarity string: " + __Rarity + " to int");
			}
			this._NameLocId = __NameLocId.Trim();
			this._DescriptionLocId = __DescriptionLocId.Trim();
			this._SpriteName = __SpriteName.Trim();
			this._Ability = __Ability.Trim();
			bool _HasSecondaryAbilityTemp;
			// bool.TryParse ignores case, so the table's "TRUE" and "FALSE" parse to true and
			// false. A failed parse leaves the field false.
			if( bool.TryParse(__HasSecondaryAbility, out _HasSecondaryAbilityTemp) )
			{
				this._HasSecondaryAbility = _HasSecondaryAbilityTemp;
			}
			else
			{
				UnityEngine.Debug.LogError("Failed To Convert _HasSecondaryAbility string: " + __HasSecondaryAbility + " to bool");
			}
			this._SecondaryAbility = __SecondaryAbility.Trim();
			bool _IsValidTemp;
			if( bool.TryParse(__IsValid, out _IsValidTemp) )
			{
				this._IsValid = _IsValidTemp;
			}
			else
			{
				UnityEngine.Debug.LogError("Failed To Convert _IsValid string: " + __IsValid + " to bool");
			}
			int _MaxLevelTemp;
			// For example, "50" becomes 50; a failed parse leaves _MaxLevel at 0.
			if( int.TryParse(__MaxLevel, out _MaxLevelTemp) )
			{
				this._MaxLevel = _MaxLevelTemp;
			}
			else
			{
				UnityEngine.Debug.LogError("Failed To Convert _MaxLevel string: " + __MaxLevel + " to int");
			}
			this._PurchaseDefinition = __PurchaseDefinition.Trim();			
		}


		/// <summary>
		/// Counts the eleven data columns, indices 0 to 10 below; the id is not counted.
		/// </summary>
		public int Length
		{
			get{
				return 11;
			}
		}
		
		/// <summary>
		/// Positional read that gives the same result as GetStringDataByIndex.
		/// </summary>
		public string this[int i]
		{
			get{
				return GetStringDataByIndex(i);
			}
		}

		/// <summary>
		/// Maps a column position to its value as text, in constructor order. Any index outside 0
		/// to 10 returns string.Empty rather than throwing. Booleans come back as "True" or
		/// "False", not in the upper-case form they were read from.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			string _str = string.Empty;
			switch(index){

				case 0:
					_str = _EventType.ToString();
					break;


				case 1:
					_str = _Rarity.ToString();
					break;


				case 2:
					_str = _NameLocId.ToString();
					break;


				case 3:
					_str = _DescriptionLocId.ToString();
					break;


				case 4:
					_str = _SpriteName.ToString();
					break;


				case 5:
					_str = _Ability.ToString();
					break;


				case 6:
					_str = _HasSecondaryAbility.ToString();
					break;


				case 7:
					_str = _SecondaryAbility.ToString();
					break;


				case 8:
					_str = _IsValid.ToString();
					break;


				case 9:
					_str = _MaxLevel.ToString();
					break;


				case 10:
					_str = _PurchaseDefinition.ToString();
					break;

			}

			return _str;
		}

		/// <summary>
		/// Reads the same columns by name. The match is exact and case-sensitive, so "rarity" or
		/// any unknown name returns string.Empty.
		/// </summary>
		public string GetStringData(string colID)
		{
			string _str = string.Empty;
			switch(colID){
				case "EventType":
					_str = _EventType.ToString();
					break;


				case "Rarity":
					_str = _Rarity.ToString();
					break;


				case "NameLocId":
					_str = _NameLocId.ToString();
					break;


				case "DescriptionLocId":
					_str = _DescriptionLocId.ToString();
					break;


				case "SpriteName":
					_str = _SpriteName.ToString();
					break;


				case "Ability":
					_str = _Ability.ToString();
					break;


				case "HasSecondaryAbility":
					_str = _HasSecondaryAbility.ToString();
					break;


				case "SecondaryAbility":
					_str = _SecondaryAbility.ToString();
					break;


				case "IsValid":
					_str = _IsValid.ToString();
					break;


				case "MaxLevel":
					_str = _MaxLevel.ToString();
					break;


				case "PurchaseDefinition":
					_str = _PurchaseDefinition.ToString();
					break;

			}

			return _str;
		}

		/// <summary>
		/// Builds one line of {Name : value} pairs in column order, each followed by a space, such
		/// as "{EventType : SlugsInSpace} {Rarity : 0} ".
		/// </summary>
		public override string ToString()
		{
			string _returnStr = string.Empty; 
			_returnStr += "{EventType : " + _EventType.ToString() + "} ";
			_returnStr += "{Rarity : " + _Rarity.ToString() + "} ";
			_returnStr += "{NameLocId : " + _NameLocId.ToString() + "} ";
			_returnStr += "{DescriptionLocId : " + _DescriptionLocId.ToString() + "} ";
			_returnStr += "{SpriteName : " + _SpriteName.ToString() + "} ";
			_returnStr += "{Ability : " + _Ability.ToString() + "} ";
			_returnStr += "{HasSecondaryAbility : " + _HasSecondaryAbility.ToString() + "} ";
			_returnStr += "{SecondaryAbility : " + _SecondaryAbility.ToString() + "} ";
			_returnStr += "{IsValid : " + _IsValid.ToString() + "} ";
			_returnStr += "{MaxLevel : " + _MaxLevel.ToString() + "} ";
			_returnStr += "{PurchaseDefinition : " + _PurchaseDefinition.ToString() + "} ";

			return _returnStr;
		}
	}
}
