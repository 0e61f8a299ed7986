/*
 * Holds a fixed table of map-location upgrade tiers and serves it through one lazily built shared
 * instance. Each MapLocationUpgradesRow turns its string cells into typed fields; a cell that
 * fails to parse is logged and leaves its field at 0. The private MapLocationUpgrades constructor
 * adds every row in the same order as the rowIds enum and the rowNames array, so a rowIds value
 * cast to int is the row's index in Rows. Lookups by enum value or by name depend on that
 * alignment. The generic lookups return the same rows typed as IGoogle2uRow.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
namespace Google2u
{
	/// <summary>
	/// One tier of one upgrade track, holding six columns: the track name, the tier level, a value,
	/// an interval in minutes, a cost, and the currency that cost is paid in. Being Serializable
	/// lets its public fields be serialized with it.
	/// </summary>
	[Serializable]
	public class MapLocationUpgradesRow : IGoogle2uRow
	{
		public string	_UpgradeType;
		public int	_Level;
		public int	_Value;
		public int	_OperateIntervalMinutes;
		public int	_UpgradeCost;
		public string	_UpgradeCostCurrency;
		/// <summary>
		/// The arguments come in column order: an id, then the six columns that are kept. Each
		/// numeric cell goes through int.TryParse on its own, so one bad cell only zeroes that
		/// field and the rest still load. For example ("X", "T", "3", "50", "300", "70", "Gold")
		/// gives _Level 3, _Value 50, _OperateIntervalMinutes 300 and _UpgradeCost 70.
		/// </summary>
		public MapLocationUpgradesRow(string __Id
		, string __UpgradeType
		, string __Level
		, string __Value
		, string __OperateIntervalMinutes
		, string __UpgradeCost
		, string __UpgradeCostCurrency
		)
		{
			// Text cells are trimmed, so " Gold " and "Gold" store the same value.
			_UpgradeType = __UpgradeType.Trim();
			// One scratch variable is reused for all four parses; each field is assigned only
			// inside its own success branch.
			int parseIntDummy;
			// int.TryParse with default styles accepts leading or trailing whitespace and a sign,
			// but not decimals or thousands separators. "2.5" and "1,000" both fail here.
			if (int.TryParse(__Level, out parseIntDummy))
			{
				_Level = parseIntDummy;
			}
			else
			{
				// On failure _Level keeps its default of 0. Loading goes on after the error is
				// logged, so a bad cell shows up only in the log and as a zero value.
				Debug.LogError("Failed To Convert _Level string: " + __Level+ " to int");
			}
			if (int.TryParse(__Value, out parseIntDummy))
			{
				_Value = parseIntDummy;
			}
			else
			{
				Debug.LogError("Failed To Convert _Value string: " + __Value+ " to int");
			}
			if (int.TryParse(__OperateIntervalMinutes, out parseIntDummy))
			{
				_OperateIntervalMinutes = parseIntDummy;
			}
			else
			{
				Debug.LogError("Failed To Convert _OperateIntervalMinutes string: " + __OperateIntervalMinutes+ " to int");
			}
			if (int.TryParse(__UpgradeCost, out parseIntDummy))
			{
				_UpgradeCost = parseIntDummy;
			}
			else
			{
				Debug.LogError("Failed To Convert _UpgradeCost string: " + __UpgradeCost+ " to int");
			}
			// Trimmed like _UpgradeType, so GetStringData and ToString return the currency without
			// the whitespace that was around it in the cell.
			_UpgradeCostCurrency = __UpgradeCostCurrency.Trim();
		}

		// Implementation of IGoogle2uRow interface
		// Use this for for-loop access of RowData (e.g. in Editor script)
		public int Length
		{
			// Matches the six cases 0 to 5 in GetStringDataByIndex, so a loop from 0 to Length - 1
			// reads every column once. If a column is added or removed, this count and that switch
			// must change together.
			get { return 6; }
		}
		
		/// <summary>
		/// Same as GetStringDataByIndex, so row[1] gives the level as text, for example "3".
		/// </summary>
		public string this[int i]
		{
			get { return GetStringDataByIndex(i); }
		}

		/// <summary>
		/// Returns the column at the given position as a string, using the order of the fields. An
		/// index outside 0 to 5, negative ones included, matches no case and returns an empty
		/// string rather than throwing.
		/// </summary>
		public string GetStringDataByIndex(int index)
		{
			// Starts empty so that an unmatched index falls through to an empty result.
			string returnStr = string.Empty;
			switch(index)
			{				
				case 0:
					returnStr = _UpgradeType.ToString();
					break;				
				case 1:
					returnStr = _Level.ToString();
					break;				
				case 2:
					returnStr = _Value.ToString();
					break;				
				case 3:
					returnStr = _OperateIntervalMinutes.ToString();
					break;				
				case 4:
					returnStr = _UpgradeCost.ToString();
					break;				
				case 5:
					returnStr = _UpgradeCostCurrency.ToString();
					break;				
			}
			return returnStr;
		}

		/// <summary>
		/// Looks a column up by name without the leading underscore, for example "UpgradeCost". The
		/// switch compares strings exactly and with case, so "upgradecost" or an unknown name
		/// returns an empty string.
		/// </summary>
		public string GetStringData(string colID)
		{
			string returnStr = string.Empty;
			switch(colID)
			{				
				case "UpgradeType":
					returnStr = _UpgradeType.ToString();
					break;				
				case "Level":
					returnStr = _Level.ToString();
					break;				
				case "Value":
					returnStr = _Value.ToString();
					break;				
				case "OperateIntervalMinutes":
					returnStr = _OperateIntervalMinutes.ToString();
					break;				
				case "UpgradeCost":
					returnStr = _UpgradeCost.ToString();
					break;				
				case "UpgradeCostCurrency":
					returnStr = _UpgradeCostCurrency.ToString();
					break;				
			}
			return returnStr;
		}
		
		/// <summary>
		/// Joins all six columns as "{Name : value} " pairs in field order. For the first
		/// BlueMiteGenerator row this gives "{UpgradeType : BlueMiteGeneratorUpgrades} {Level : 0}
		/// {Value : 20} {OperateIntervalMinutes : 300} {UpgradeCost : 0} {UpgradeCostCurrency :
		/// Gold} ", which ends with a space.
		/// </summary>
		public override string ToString()
		{
			string returnStr = string.Empty;
			returnStr = returnStr + "{UpgradeType : " + _UpgradeType.ToString() +"} ";

			returnStr = returnStr + "{Level : " + _Level.ToString() +"} ";

			returnStr = returnStr + "{Value : " + _Value.ToString() +"} ";

			returnStr = returnStr + "{OperateIntervalMinutes : " + _OperateIntervalMinutes.ToString() +"} ";

			returnStr = returnStr + "{UpgradeCost : " + _UpgradeCost.ToString() +"} ";

			returnStr = returnStr + "{UpgradeCostCurrency : " + _UpgradeCostCurrency.ToString() +"} ";

			return returnStr;
		}
	}

	/// <summary>
	/// Sealed, with a private constructor, so the only instance is the one that Instance exposes.
	/// It holds all 72 rows in a fixed order.
	/// </summary>
	public sealed class MapLocationUpgrades : IGoogle2uDB
	{
		/// <summary>
		/// Each member's position is its row's index in Rows. With eleven entries each for the four
		/// mite-generator tracks (base plus levels 1 to 10), OrbstoneGenerator is 44 and
		/// OrbstoneGeneratorLevel2 is 46. Inserting, removing or reordering members moves every
		/// later index and must match the order of the Rows.Add calls.
		/// </summary>
		public enum rowIds {		
			BlueMiteGenerator,		
			BlueMiteGeneratorLevel1,		
			BlueMiteGeneratorLevel2,		
			BlueMiteGeneratorLevel3,		
			BlueMiteGeneratorLevel4,		
			BlueMiteGeneratorLevel5,		
			BlueMiteGeneratorLevel6,		
			BlueMiteGeneratorLevel7,		
			BlueMiteGeneratorLevel8,		
			BlueMiteGeneratorLevel9,		
			BlueMiteGeneratorLevel10,		
			YellowMiteGenerator,		
			YellowMiteGeneratorLevel1,		
			YellowMiteGeneratorLevel2,		
			YellowMiteGeneratorLevel3,		
			YellowMiteGeneratorLevel4,		
			YellowMiteGeneratorLevel5,		
			YellowMiteGeneratorLevel6,		
			YellowMiteGeneratorLevel7,		
			YellowMiteGeneratorLevel8,		
			YellowMiteGeneratorLevel9,		
			YellowMiteGeneratorLevel10,		
			BlueMiteGenerator2,		
			BlueMiteGenerator2Level1,		
			BlueMiteGenerator2Level2,		
			BlueMiteGenerator2Level3,		
			BlueMiteGenerator2Level4,		
			BlueMiteGenerator2Level5,		
			BlueMiteGenerator2Level6,		
			BlueMiteGenerator2Level7,		
			BlueMiteGenerator2Level8,		
			BlueMiteGenerator2Level9,		
			BlueMiteGenerator2Level10,		
			YellowMiteGenerator2,		
			YellowMiteGenerator2Level1,		
			YellowMiteGenerator2Level2,		
			YellowMiteGenerator2Level3,		
			YellowMiteGenerator2Level4,		
			YellowMiteGenerator2Level5,		
			YellowMiteGenerator2Level6,		
			YellowMiteGenerator2Level7,		
			YellowMiteGenerator2Level8,		
			YellowMiteGenerator2Level9,		
			YellowMiteGenerator2Level10,		
			OrbstoneGenerator,		
			OrbstoneGeneratorLevel1,		
			OrbstoneGeneratorLevel2,		
			OrbstoneGeneratorLevel3,		
			OrbstoneGeneratorLevel4,		
			OrbstoneGeneratorLevel5,		
			DamageBuffUpgradeLevel0,		
			DamageBuffUpgradeLevel1,		
			DamageBuffUpgradeLevel2,		
			DamageBuffUpgradeLevel3,		
			DamageBuffUpgradeLevel4,		
			DamageBuffUpgradeLevel5,		
			DamageBuffUpgradeLevel6,		
			DamageBuffUpgradeLevel7,		
			DamageBuffUpgradeLevel8,		
			DamageBuffUpgradeLevel9,		
			DamageBuffUpgradeLevel10,		
			YellowMiteBuffUpgradeLevel0,		
			YellowMiteBuffUpgradeLevel1,		
			YellowMiteBuffUpgradeLevel2,		
			YellowMiteBuffUpgradeLevel3,		
			YellowMiteBuffUpgradeLevel4,		
			YellowMiteBuffUpgradeLevel5,		
			YellowMiteBuffUpgradeLevel6,		
			YellowMiteBuffUpgradeLevel7,		
			YellowMiteBuffUpgradeLevel8,		
			YellowMiteBuffUpgradeLevel9,		
			YellowMiteBuffUpgradeLevel10,		
		}
		/// <summary>
		/// Each entry spells the rowIds member at the same position, so rowNames[i] is the text
		/// form of (rowIds)i. It is a public array, so code that holds the instance can overwrite
		/// entries.
		/// </summary>
		public string[] rowNames = {			
			"BlueMiteGenerator",			
			"BlueMiteGeneratorLevel1",			
			"BlueMiteGeneratorLevel2",			
			"BlueMiteGeneratorLevel3",			
			"BlueMiteGeneratorLevel4",			
			"BlueMiteGeneratorLevel5",			
			"BlueMiteGeneratorLevel6",			
			"BlueMiteGeneratorLevel7",			
			"BlueMiteGeneratorLevel8",			
			"BlueMiteGeneratorLevel9",			
			"BlueMiteGeneratorLevel10",			
			"YellowMiteGenerator",			
			"YellowMiteGeneratorLevel1",			
			"YellowMiteGeneratorLevel2",			
			"YellowMiteGeneratorLevel3",			
			"YellowMiteGeneratorLevel4",			
			"YellowMiteGeneratorLevel5",			
			"YellowMiteGeneratorLevel6",			
			"YellowMiteGeneratorLevel7",			
			"YellowMiteGeneratorLevel8",			
			"YellowMiteGeneratorLevel9",			
			"YellowMiteGeneratorLevel10",			
			"BlueMiteGenerator2",			
			"BlueMiteGenerator2Level1",			
			"BlueMiteGenerator2Level2",			
			"BlueMiteGenerator2Level3",			
			"BlueMiteGenerator2Level4",			
			"BlueMiteGenerator2Level5",			
			"BlueMiteGenerator2Level6",			
			"BlueMiteGenerator2Level7",			
			"BlueMiteGenerator2Level8",			
			"BlueMiteGenerator2Level9",			
			"BlueMiteGenerator2Level10",			
			"YellowMiteGenerator2",			
			"YellowMiteGenerator2Level1",			
			"YellowMiteGenerator2Level2",			
			"YellowMiteGenerator2Level3",			
			"YellowMiteGenerator2Level4",			
			"YellowMiteGenerator2Level5",			
			"YellowMiteGenerator2Level6",			
			"YellowMiteGenerator2Level7",			
			"YellowMiteGenerator2Level8",			
			"YellowMiteGenerator2Level9",			
			"YellowMiteGenerator2Level10",			
			"OrbstoneGenerator",			
			"OrbstoneGeneratorLevel1",			
			"OrbstoneGeneratorLevel2",			
			"OrbstoneGeneratorLevel3",			
			"OrbstoneGeneratorLevel4",			
			"OrbstoneGeneratorLevel5",			
			"DamageBuffUpgradeLevel0",			
			"DamageBuffUpgradeLevel1",			
			"DamageBuffUpgradeLevel2",			
			"DamageBuffUpgradeLevel3",			
			"DamageBuffUpgradeLevel4",			
			"DamageBuffUpgradeLevel5",			
			"DamageBuffUpgradeLevel6",			
			"DamageBuffUpgradeLevel7",			
			"DamageBuffUpgradeLevel8",			
			"DamageBuffUpgradeLevel9",			
			"DamageBuffUpgradeLevel10",			
			"YellowMiteBuffUpgradeLevel0",			
			"YellowMiteBuffUpgradeLevel1",			
			"YellowMiteBuffUpgradeLevel2",			
			"YellowMiteBuffUpgradeLevel3",			
			"YellowMiteBuffUpgradeLevel4",			
			"YellowMiteBuffUpgradeLevel5",			
			"YellowMiteBuffUpgradeLevel6",			
			"YellowMiteBuffUpgradeLevel7",			
			"YellowMiteBuffUpgradeLevel8",			
			"YellowMiteBuffUpgradeLevel9",			
			"YellowMiteBuffUpgradeLevel10",			
		};
		
		/// <summary>
		/// Filled once by the constructor. Position is the only key: nothing in this class finds a
		/// row by its id string. It is a public list, so outside code that adds, removes or
		/// reorders rows breaks the index mapping for every lookup.
		/// </summary>
		public List<MapLocationUpgradesRow> Rows = new List<MapLocationUpgradesRow>();
		/// <summary>
		/// Runs once, from the nested holder's static constructor. Each call's first argument names
		/// the rowIds member at that position. Rows are grouped by UpgradeType, and each group's
		/// Level counts up from 0. In the groups that start with a base entry, that level-0 row has
		/// cost 0.
		/// </summary>
		private MapLocationUpgrades()
		{
		
			// BlueMiteGenerator track, paid in Gold. The interval stays at 300 for all levels,
			// while value and cost rise with each level, for example level 3 is value 50 for cost
			// 70.
			Rows.Add( new MapLocationUpgradesRow("BlueMiteGenerator", "BlueMiteGeneratorUpgrades", "0", "20", "300", "0", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("BlueMiteGeneratorLevel1", "BlueMiteGeneratorUpgrades", "1", "30", "300", "20", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("BlueMiteGeneratorLevel2", "BlueMiteGeneratorUpgrades", "2", "40", "300", "40", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("BlueMiteGeneratorLevel3", "BlueMiteGeneratorUpgrades", "3", "50", "300", "70", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("BlueMiteGeneratorLevel4", "BlueMiteGeneratorUpgrades", "4", "60", "300", "100", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("BlueMiteGeneratorLevel5", "BlueMiteGeneratorUpgrades", "5", "70", "300", "130", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("BlueMiteGeneratorLevel6", "BlueMiteGeneratorUpgrades", "6", "80", "300", "180", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("BlueMiteGeneratorLevel7", "BlueMiteGeneratorUpgrades", "7", "90", "300", "220", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("BlueMiteGeneratorLevel8", "BlueMiteGeneratorUpgrades", "8", "100", "300", "360", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("BlueMiteGeneratorLevel9", "BlueMiteGeneratorUpgrades", "9", "120", "300", "580", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("BlueMiteGeneratorLevel10", "BlueMiteGeneratorUpgrades", "10", "150", "300", "950", "Gold") );
			
			// YellowMiteGenerator track, paid in BlueMites with a fixed 20-minute interval. From
			// level 4 each cost is the sum of the two costs before it, for example 75 + 125 = 200
			// at level 5.
			Rows.Add( new MapLocationUpgradesRow("YellowMiteGenerator", "YellowMiteGeneratorUpgrades", "0", "25", "20", "0", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteGeneratorLevel1", "YellowMiteGeneratorUpgrades", "1", "35", "20", "25", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteGeneratorLevel2", "YellowMiteGeneratorUpgrades", "2", "45", "20", "50", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteGeneratorLevel3", "YellowMiteGeneratorUpgrades", "3", "55", "20", "75", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteGeneratorLevel4", "YellowMiteGeneratorUpgrades", "4", "65", "20", "125", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteGeneratorLevel5", "YellowMiteGeneratorUpgrades", "5", "75", "20", "200", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteGeneratorLevel6", "YellowMiteGeneratorUpgrades", "6", "85", "20", "325", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteGeneratorLevel7", "YellowMiteGeneratorUpgrades", "7", "95", "20", "525", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteGeneratorLevel8", "YellowMiteGeneratorUpgrades", "8", "125", "20", "850", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteGeneratorLevel9", "YellowMiteGeneratorUpgrades", "9", "150", "20", "1375", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteGeneratorLevel10", "YellowMiteGeneratorUpgrades", "10", "200", "20", "2225", "BlueMites") );
			
			// The second BlueMiteGenerator track uses its own UpgradeType,
			// BlueMiteGeneratorUpgrades2, so its rows can be told apart from the first track's
			// even though both have Level 0 to 10.
			Rows.Add( new MapLocationUpgradesRow("BlueMiteGenerator2", "BlueMiteGeneratorUpgrades2", "0", "40", "420", "0", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("BlueMiteGenerator2Level1", "BlueMiteGeneratorUpgrades2", "1", "50", "420", "40", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("BlueMiteGenerator2Level2", "BlueMiteGeneratorUpgrades2", "2", "65", "420", "60", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("BlueMiteGenerator2Level3", "BlueMiteGeneratorUpgrades2", "3", "80", "420", "80", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("BlueMiteGenerator2Level4", "BlueMiteGeneratorUpgrades2", "4", "100", "420", "100", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("BlueMiteGenerator2Level5", "BlueMiteGeneratorUpgrades2", "5", "120", "420", "170", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("BlueMiteGenerator2Level6", "BlueMiteGeneratorUpgrades2", "6", "150", "420", "270", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("BlueMiteGenerator2Level7", "BlueMiteGeneratorUpgrades2", "7", "180", "420", "440", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("BlueMiteGenerator2Level8", "BlueMiteGeneratorUpgrades2", "8", "210", "420", "710", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("BlueMiteGenerator2Level9", "BlueMiteGeneratorUpgrades2", "9", "250", "420", "1150", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("BlueMiteGenerator2Level10", "BlueMiteGeneratorUpgrades2", "10", "300", "420", "1860", "Gold") );
			
			// The second YellowMiteGenerator track follows the same pattern of costs from the sum
			// of the two before, at a 60-minute interval, for example 1375 + 2225 = 3600 at level
			// 9.
			Rows.Add( new MapLocationUpgradesRow("YellowMiteGenerator2", "YellowMiteGeneratorUpgrades2", "0", "35", "60", "0", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteGenerator2Level1", "YellowMiteGeneratorUpgrades2", "1", "45", "60", "75", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteGenerator2Level2", "YellowMiteGeneratorUpgrades2", "2", "55", "60", "125", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteGenerator2Level3", "YellowMiteGeneratorUpgrades2", "3", "65", "60", "200", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteGenerator2Level4", "YellowMiteGeneratorUpgrades2", "4", "75", "60", "325", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteGenerator2Level5", "YellowMiteGeneratorUpgrades2", "5", "85", "60", "525", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteGenerator2Level6", "YellowMiteGeneratorUpgrades2", "6", "95", "60", "850", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteGenerator2Level7", "YellowMiteGeneratorUpgrades2", "7", "115", "60", "1375", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteGenerator2Level8", "YellowMiteGeneratorUpgrades2", "8", "130", "60", "2225", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteGenerator2Level9", "YellowMiteGeneratorUpgrades2", "9", "160", "60", "3600", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteGenerator2Level10", "YellowMiteGeneratorUpgrades2", "10", "250", "60", "5825", "BlueMites") );
			
			// The Orbstone track has only levels 0 to 5. Value stays at 1 while the interval falls
			// from 4320 to 1200 minutes, so higher levels change only the timing and the cost.
			Rows.Add( new MapLocationUpgradesRow("OrbstoneGenerator", "OrbstoneGeneratorUpgrades", "0", "1", "4320", "0", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("OrbstoneGeneratorLevel1", "OrbstoneGeneratorUpgrades", "1", "1", "4080", "50", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("OrbstoneGeneratorLevel2", "OrbstoneGeneratorUpgrades", "2", "1", "3600", "100", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("OrbstoneGeneratorLevel3", "OrbstoneGeneratorUpgrades", "3", "1", "2880", "160", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("OrbstoneGeneratorLevel4", "OrbstoneGeneratorUpgrades", "4", "1", "2160", "320", "Gold") );
			
			Rows.Add( new MapLocationUpgradesRow("OrbstoneGeneratorLevel5", "OrbstoneGeneratorUpgrades", "5", "1", "1200", "640", "Gold") );
			
			// The two buff tracks start at Level0 rows rather than an unnumbered base row, and use
			// the same costs level for level. They differ in interval: 60 minutes here and 30 for
			// the YellowMiteBuff rows.
			Rows.Add( new MapLocationUpgradesRow("DamageBuffUpgradeLevel0", "DamageBuffUpgrades", "0", "1", "60", "0", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("DamageBuffUpgradeLevel1", "DamageBuffUpgrades", "1", "2", "60", "15", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("DamageBuffUpgradeLevel2", "DamageBuffUpgrades", "2", "3", "60", "25", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("DamageBuffUpgradeLevel3", "DamageBuffUpgrades", "3", "4", "60", "50", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("DamageBuffUpgradeLevel4", "DamageBuffUpgrades", "4", "5", "60", "75", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("DamageBuffUpgradeLevel5", "DamageBuffUpgrades", "5", "6", "60", "100", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("DamageBuffUpgradeLevel6", "DamageBuffUpgrades", "6", "7", "60", "125", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("DamageBuffUpgradeLevel7", "DamageBuffUpgrades", "7", "8", "60", "150", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("DamageBuffUpgradeLevel8", "DamageBuffUpgrades", "8", "9", "60", "175", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("DamageBuffUpgradeLevel9", "DamageBuffUpgrades", "9", "10", "60", "200", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("DamageBuffUpgradeLevel10", "DamageBuffUpgrades", "10", "12", "60", "250", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteBuffUpgradeLevel0", "YellowMiteBuffUpgrades", "0", "1", "30", "0", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteBuffUpgradeLevel1", "YellowMiteBuffUpgrades", "1", "2", "30", "15", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteBuffUpgradeLevel2", "YellowMiteBuffUpgrades", "2", "3", "30", "25", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteBuffUpgradeLevel3", "YellowMiteBuffUpgrades", "3", "4", "30", "50", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteBuffUpgradeLevel4", "YellowMiteBuffUpgrades", "4", "5", "30", "75", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteBuffUpgradeLevel5", "YellowMiteBuffUpgrades", "5", "6", "30", "100", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteBuffUpgradeLevel6", "YellowMiteBuffUpgrades", "6", "7", "30", "125", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteBuffUpgradeLevel7", "YellowMiteBuffUpgrades", "7", "8", "30", "150", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteBuffUpgradeLevel8", "YellowMiteBuffUpgrades", "8", "9", "30", "175", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteBuffUpgradeLevel9", "YellowMiteBuffUpgrades", "9", "10", "30", "200", "BlueMites") );
			
			Rows.Add( new MapLocationUpgradesRow("YellowMiteBuffUpgradeLevel10", "YellowMiteBuffUpgrades", "10", "12", "30", "250", "BlueMites") );
			
		}
        /// <summary>
        /// Returns the row at the enum value's ordinal, for example rowIds.DamageBuffUpgradeLevel0
        /// gives Rows[50]. The result is right only while the enum order and the Rows.Add order
        /// agree.
        /// </summary>
        public MapLocationUpgradesRow GetRow(rowIds in_RowID)
        {
            MapLocationUpgradesRow rowReturned = null;
            try
            {
                // The cast gives the position in the declaration, starting at 0.
                rowReturned = Rows[(int)in_RowID];
            }
            catch (KeyNotFoundException e)
            {
                Debug.LogError(in_RowID + " not found: " + e.Message);
            }
            return rowReturned;
        }

        /// <summary>
        /// Turns a member name into its row, for example "OrbstoneGeneratorLevel2" gives Rows[46].
        /// The name must match exactly, with case. Null, an unknown name, or a name whose index
        /// falls outside Rows all end in the ArgumentException handler, which logs the error and
        /// returns null.
        /// </summary>
        public MapLocationUpgradesRow GetRow(string in_RowString)
        {
            MapLocationUpgradesRow rowReturned = null;
            try
            {
                // Enum.Parse also accepts numeric text, so "3" gives Rows[3]. A number with no row
                // behind it raises ArgumentOutOfRangeException, which derives from
                // ArgumentException and so is caught below.
                rowReturned = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch (ArgumentException)
            {
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }
            return rowReturned;
        }


        /// <summary>
        /// Same lookup as GetRow(string), but the result is typed as IGoogle2uRow. Callers that
        /// work with several tables can then read columns through Length and the indexer without
        /// knowing the row type.
        /// </summary>
        public IGoogle2uRow GetGenRow(string in_RowString)
        {
            IGoogle2uRow rowReturned = null;
            try
            {
                rowReturned = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)]; 
            }
            catch (ArgumentException)
            {
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }
            return rowReturned;
        }

        /// <summary>
        /// Enum counterpart of GetGenRow(string): it uses the same positional index as
        /// GetRow(rowIds) and returns the row through the interface type.
        /// </summary>
        public IGoogle2uRow GetGenRow(rowIds in_RowID)
        {
            IGoogle2uRow rowReturned = null;
            try
            {
                rowReturned = Rows[(int)in_RowID];
            }
            catch (KeyNotFoundException e)
            {
                Debug.LogError(in_RowID + " not found: " + e.Message);
            }
            return rowReturned;
        }
		/// <summary>
		/// The only access point to the table. The first read triggers building all rows, and every
		/// later read returns that same object.
		/// </summary>
		public static MapLocationUpgrades Instance
        {
			get
            {
			    return NestedMapLocationUpgrades.instance;
            }
        }

		/// <summary>
		/// Holder class for the instance. Because it declares an explicit static constructor, the
		/// runtime does not build the instance early; it runs the constructor at most once, on
		/// first access to instance. The table is therefore built only when Instance is first read,
		/// and all callers share it.
		/// </summary>
		private class NestedMapLocationUpgrades
		{
			internal static readonly MapLocationUpgrades instance;

			/// <summary>
			/// Creates the instance, which adds every row through the private constructor. A parse
			/// error in a cell is logged during this first access to Instance.
			/// </summary>
			static NestedMapLocationUpgrades()
			{
				instance = new MapLocationUpgrades();
			}
		}

	}
}
