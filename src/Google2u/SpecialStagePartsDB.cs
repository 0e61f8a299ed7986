/*
 * Holds a fixed sixteen-row table of chest stage parts as a process-wide singleton and returns
 * rows by enum value or by name. Each row holds a prefab id, a stage number, a type, a lock count
 * and an empty prize, all parsed by SpecialStagePartsRow. Rows are added in rowIds order, so an
 * enum value cast to int is the row's index. The accessors log an error and return null when a
 * name lookup fails.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Google2u{public sealed class SpecialStageParts : IGoogle2uDB{
  	// Mapping RowIds to Row indices
  	public enum rowIds {
	    /// <summary>
	    /// rowNames below lists the same ids in the same order, so adding a row means extending the
	    /// enum, rowNames and the constructor together.
	    /// </summary>
	    ChestOfLocks19,ChestOfLocks39,ChestOfLocks49,ChestOfLocks59,ChestOfLocks79,ChestOfLocks99,ChestOfLocks129,ChestOfLocks149,ChestOfLocks179,ChestOfLocks219,ChestOfLocks249,ChestOfLocks289,ChestOfLocks329,ChestOfLocks359,ChestOfLocks379,ChestOfLocks399 };

	// Mapping Row indices to RowIds
  	public string[] rowNames = {
	    "ChestOfLocks19", "ChestOfLocks39", "ChestOfLocks49", "ChestOfLocks59", "ChestOfLocks79", "ChestOfLocks99", "ChestOfLocks129", "ChestOfLocks149", "ChestOfLocks179", "ChestOfLocks219", "ChestOfLocks249", "ChestOfLocks289", "ChestOfLocks329", "ChestOfLocks359", "ChestOfLocks379", "ChestOfLocks399"
  	};

	// Row data access
  	public List<SpecialStagePartsRow> Rows = new List<SpecialStagePartsRow>();

	// Singleton instance
	private SpecialStageParts() {
      // In every row the stage text is the number in the id followed by "00": ChestOfLocks19 gives
      // 1900 and ChestOfLocks399 gives 39900. Lock counts range from 2 to 5.
      Rows.Add(new SpecialStagePartsRow("ChestOfLocks19", "MultiLockChest","1900","Chest","2",""));
      Rows.Add(new SpecialStagePartsRow("ChestOfLocks39", "MultiLockChest","3900","Chest","3",""));
      Rows.Add(new SpecialStagePartsRow("ChestOfLocks49", "MultiLockChest","4900","Chest","4",""));
      Rows.Add(new SpecialStagePartsRow("ChestOfLocks59", "MultiLockChest","5900","Chest","5",""));
      Rows.Add(new SpecialStagePartsRow("ChestOfLocks79", "MultiLockChest","7900","Chest","3",""));
      Rows.Add(new SpecialStagePartsRow("ChestOfLocks99", "MultiLockChest","9900","Chest","4",""));
      Rows.Add(new SpecialStagePartsRow("ChestOfLocks129", "MultiLockChest","12900","Chest","4",""));
      Rows.Add(new SpecialStagePartsRow("ChestOfLocks149", "MultiLockChest","14900","Chest","4",""));
      Rows.Add(new SpecialStagePartsRow("ChestOfLocks179", "MultiLockChest","17900","Chest","5",""));
      Rows.Add(new SpecialStagePartsRow("ChestOfLocks219", "MultiLockChest","21900","Chest","5",""));
      Rows.Add(new SpecialStagePartsRow("ChestOfLocks249", "MultiLockChest","24900","Chest","4",""));
      Rows.Add(new SpecialStagePartsRow("ChestOfLocks289", "MultiLockChest","28900","Chest","4",""));
      Rows.Add(new SpecialStagePartsRow("ChestOfLocks329", "MultiLockChest","32900","Chest","3",""));
      Rows.Add(new SpecialStagePartsRow("ChestOfLocks359", "MultiLockChest","35900","Chest","4",""));
      Rows.Add(new SpecialStagePartsRow("ChestOfLocks379", "MultiLockChest","37900","Chest","5",""));
      Rows.Add(new SpecialStagePartsRow("ChestOfLocks399", "MultiLockChest","39900","Chest","5",""));
  	}

	// Lazy Singleton Instantiation
	class NestedSpecialStageParts {
    	/// <summary>
    	/// Built once by the nested class's type initializer, no later than the first read through
    	/// Instance.
    	/// </summary>
    	internal static readonly SpecialStageParts instance = new SpecialStageParts();
  	}  
  	public static SpecialStageParts Instance {
    	get {
      		return NestedSpecialStageParts.instance;
    	}
  	}

  	// IGoogle2uDB Interface implementation
	public IGoogle2uRow GetGenRow( string in_RowString ){
		IGoogle2uRow output = null;
		try{
			// Parsing is case-sensitive, and "ChestOfLocks19" gives index 0. A null or unknown
			// name throws an ArgumentException subtype, which is caught and logged.
			output = Rows[(int)System.Enum.Parse(typeof(rowIds),in_RowString)];
		}catch(System.ArgumentException){
			Debug.LogError(in_RowString +" is not a member of the rowIds enumeration.");
		}
  		return output;
  	}

  	// typed row accessor
  	public IGoogle2uRow GetGenRow( rowIds in_RowID){
    	IGoogle2uRow output = null;
	    try{
	      	output = Rows[(int)in_RowID];
	    }catch(System.Collections.Generic.KeyNotFoundException e){
	      Debug.LogError(in_RowID + " not found: " + e.Message);
	    }
    	return output;
  	}

  	// Concrete Row Accessor benefits from compile time checking
  	public SpecialStagePartsRow GetRow( rowIds in_RowID){
    	SpecialStagePartsRow output = null;
	    try{
	      	// Each of the sixteen rowIds members has a row at its own index, so the cast lands
	      	// inside Rows for declared values.
	      	output = Rows[(int)in_RowID];
	    }catch(System.Collections.Generic.KeyNotFoundException e){
	      Debug.LogError(in_RowID + " not found: " + e.Message);
	    }
    	return output;
  	}

  	// Concrete Row Accessor for parsing columns
  	public SpecialStagePartsRow GetRow( string in_RowString ){
		SpecialStagePartsRow output = null;
		try{
			// Same lookup as GetGenRow(string), but it returns the concrete row type so callers
			// can read _Stage and _LockCount directly.
			output = Rows[(int)System.Enum.Parse(typeof(rowIds),in_RowString)];
		}catch(System.ArgumentException){
			Debug.LogError(in_RowString +" is not a member of the rowIds enumeration.");
		}
  		return output;
  	}
}}
