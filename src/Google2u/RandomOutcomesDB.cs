/*
 * Holds a fixed two-row table of weighted random outcomes as a process-wide singleton and looks
 * rows up by enum value or by name. The constructor adds rows in the same order as rowIds, so each
 * enum value cast to int is its row's index in Rows. Every accessor relies on that cast, and a
 * failed name lookup logs an error and returns null.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Google2u{public sealed class RandomOutcomes : IGoogle2uDB{
  	// Mapping RowIds to Row indices
  	public enum rowIds {
	    ArtifactAbility,ArtifactRarity };

	// Mapping Row indices to RowIds
  	public string[] rowNames = {
	    "ArtifactAbility", "ArtifactRarity"
  	};

	// Row data access
  	public List<RandomOutcomesRow> Rows = new List<RandomOutcomesRow>();

	// Singleton instance
	private RandomOutcomes() {
      // Order matters: this row must stay first because rowIds.ArtifactAbility is 0.
      Rows.Add(new RandomOutcomesRow("ArtifactAbility", "Filled","0.5","Empty","0.5","","0","","0"));
      Rows.Add(new RandomOutcomesRow("ArtifactRarity", "Common","0.51","Magical","0.36","Rare","0.12","Legendary","0.01"));
  	}

	// Lazy Singleton Instantiation
	class NestedRandomOutcomes {
    	/// <summary>
    	/// Built once by the nested class's type initializer, no later than the first read through
    	/// Instance.
    	/// </summary>
    	internal static readonly RandomOutcomes instance = new RandomOutcomes();
  	}  
  	public static RandomOutcomes Instance {
    	get {
      		return NestedRandomOutcomes.instance;
    	}
  	}

  	// IGoogle2uDB Interface implementation
	public IGoogle2uRow GetGenRow( string in_RowString ){
		IGoogle2uRow output = null;
		try{
			// Enum.Parse is case-sensitive here and also accepts numeric text, so "1" yields the
			// ArtifactRarity row. "5" parses but runs past the end of Rows, and the resulting
			// ArgumentOutOfRangeException is an ArgumentException, so the catch handles it too.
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
  	public RandomOutcomesRow GetRow( rowIds in_RowID){
    	RandomOutcomesRow output = null;
	    try{
	      	output = Rows[(int)in_RowID];
	    }catch(System.Collections.Generic.KeyNotFoundException e){
	      Debug.LogError(in_RowID + " not found: " + e.Message);
	    }
    	return output;
  	}

  	// Concrete Row Accessor for parsing columns
  	public RandomOutcomesRow GetRow( string in_RowString ){
		RandomOutcomesRow output = null;
		try{
			output = Rows[(int)System.Enum.Parse(typeof(rowIds),in_RowString)];
		}catch(System.ArgumentException){
			Debug.LogError(in_RowString +" is not a member of the rowIds enumeration.");
		}
  		return output;
  	}
}}
