/*
 * Holds a fixed table of 45 prize rows as one shared in-memory object and looks rows up by name or
 * by id. The private constructor fills Rows once, in the same order as rowNames and the rowIds
 * enum, so a row's enum value is also its index in Rows. Callers reach the table through Instance,
 * then call GetRow or GetGenRow. The string overloads go through Enum.Parse, and the enum
 * overloads index Rows directly. A string that names no row is logged through Unity's debug log
 * and gives null instead of an exception.
 */
namespace Google2u {
	using System;
	using System.Collections.Generic;

	//////////////////////////////////////////////////
	// GENERATED CODE! DO NOT MODIFY THIS FILE! :( //
	/////////////////////////////////////////////////

	public sealed class Prizes : IGoogle2uDB {
		
		/// <summary>
		/// Row names in row order. Entry i is the first value passed to the row at Rows[i] and is
		/// also the name of rowIds value i, so rowNames[28] is "TinyGoldPrize". It must stay in
		/// step with the constructor and the enum.
		/// </summary>
		public string[] rowNames = new string[]{ "SmallMitePrize1" , "SmallMitePrize2" , "MediumMitePrize1" , "MediumMitePrize2" , "LargeMitePrize1" , "LargeMitePrize2" , "HugeMitePrize1" , "HugeMitePrize2" , "HugeMitePrize3" , "BigCacheBagMitePrize1" , "BigCacheBagMitePrize2" , "BigCacheBagMitePrize3" , "RelativeMitePrize1" , "RelativeMitePrize2" , "RelativeMitePrize3" , "SmallOrbstonePrize" , "MediumOrbstonePrize" , "TinyBlueMitePrize" , "SmallBlueMitePrize" , "MedBlueMitePrize" , "BigBlueMitePrize" , "GreatBlueMitePrize" , "MassiveBlueMitePrize" , "GiganticBlueMitePrize" , "EpicBlueMitePrize" , "ChestOfLocksBlueMitePrize" , "ChestOfLocksBlueMitePrize2" , "ChestOfLocksOrbstonePrize" , "TinyGoldPrize" , "SmallGoldPrize" , "MedGoldPrize" , "BigGoldPrize" , "GreatGoldPrize" , "RandomTier1ArtifactL" , "RandomTier1ArtifactM" , "RandomTier1ArtifactH" , "RandomTier2ArtifactL" , "RandomTier2ArtifactM" , "RandomTier2ArtifactH" , "RandomTier3ArtifactL" , "RandomTier3ArtifactM" , "RandomTier3ArtifactH" , "RandomTier1Artifact" , "RandomTier2Artifact" , "RandomTier3Artifact"  };
		/// <summary>
		/// Filled only by the private constructor, and the lookups index it by rowIds value, so its
		/// order is the contract. The list is public and mutable, and inserting or removing an
		/// entry shifts every later row away from its enum id.
		/// </summary>
		public List<PrizesRow> Rows = new List<PrizesRow>();

		// This is a really sneaky way to ensure Properties isn't initalized eagerly
		// so its actually lazy loaded. Pretty clever eh ?
		private class NestedPrizes {
			/// <summary>
			/// The single shared instance. It is created by the type initializer of NestedPrizes,
			/// which the runtime runs at most once even when several threads race, so the
			/// constructor below runs once per application domain.
			/// </summary>
			internal static readonly Prizes instance = new Prizes();
		}

		
		/// <summary>
		/// Private, so Instance is the only way to get the table. Each Add appends at the next
		/// index, and that index must equal the matching rowIds value: the first row lands at 0 as
		/// SmallMitePrize1 and the last at 44 as RandomTier3Artifact. Every field is passed as
		/// text, with string.Empty where a column is blank.
		/// </summary>
		private Prizes() {
			Rows.Add( new PrizesRow( "SmallMitePrize1" , "Mites" , "5000" , "0" , "0" , "FALSE" , "0" , "0" , "0" , "0" , "Card_Resource_A_01" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "SmallMitePrize2" , "Mites" , "10000" , "0" , "0" , "FALSE" , "0" , "0" , "0" , "0" , "Card_Resource_A_01" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "MediumMitePrize1" , "Mites" , "15000" , "0" , "0" , "FALSE" , "0" , "0" , "0" , "0" , "Card_Resource_A_02" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "MediumMitePrize2" , "Mites" , "20000" , "0" , "0" , "FALSE" , "0" , "0" , "0" , "0" , "Card_Resource_A_02" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "LargeMitePrize1" , "Mites" , "25000" , "0" , "0" , "FALSE" , "0" , "0" , "0" , "0" , "Card_Resource_A_03" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "LargeMitePrize2" , "Mites" , "40000" , "0" , "0" , "FALSE" , "0" , "0" , "0" , "0" , "Card_Resource_A_03" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "HugeMitePrize1" , "Mites" , "60000" , "0" , "0" , "FALSE" , "0" , "0" , "0" , "0" , "Card_Resource_A_04" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "HugeMitePrize2" , "Mites" , "80000" , "0" , "0" , "FALSE" , "0" , "0" , "0" , "0" , "Card_Resource_A_04" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "HugeMitePrize3" , "Mites" , "120000" , "0" , "0" , "FALSE" , "0" , "0" , "0" , "0" , "Card_Resource_A_04" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "BigCacheBagMitePrize1" , "Mites" , "150000" , "0" , "0" , "FALSE" , "0" , "0" , "0" , "0" , "Card_Resource_A_cache" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "BigCacheBagMitePrize2" , "Mites" , "200000" , "0" , "0" , "FALSE" , "0" , "0" , "0" , "0" , "Card_Resource_A_cache" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "BigCacheBagMitePrize3" , "Mites" , "300000" , "0" , "0" , "FALSE" , "0" , "0" , "0" , "0" , "Card_Resource_A_cache" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "RelativeMitePrize1" , "Mites" , "10000" , "1.5" , "0" , "FALSE" , "0" , "0" , "0" , "0" , "Card_Resource_A_01" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "RelativeMitePrize2" , "Mites" , "60000" , "1.5" , "0" , "FALSE" , "0" , "0" , "0" , "0" , "Card_Resource_A_02" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "RelativeMitePrize3" , "Mites" , "120000" , "1.3" , "0" , "FALSE" , "0" , "0" , "0" , "0" , "Card_Resource_A_03" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "SmallOrbstonePrize" , "Items" , "3" , "0" , "0" , "FALSE" , "0" , "0" , "0" , "0" , "Icon_Orbstone" , string.Empty , "Orbstone" ) );
			Rows.Add( new PrizesRow( "MediumOrbstonePrize" , "Items" , "6" , "0" , "0" , "FALSE" , "0" , "0" , "0" , "0" , "Icon_Orbstone" , string.Empty , "Orbstone" ) );
			Rows.Add( new PrizesRow( "TinyBlueMitePrize" , "Items" , "40" , "0" , "1" , "FALSE" , "0" , "0" , "0" , "0" , "Icon_Resource_B" , string.Empty , "BlueMite" ) );
			Rows.Add( new PrizesRow( "SmallBlueMitePrize" , "Items" , "60" , "0" , "3" , "FALSE" , "0" , "0" , "0" , "0" , "Icon_Resource_B" , string.Empty , "BlueMite" ) );
			Rows.Add( new PrizesRow( "MedBlueMitePrize" , "Items" , "80" , "0" , "4" , "FALSE" , "0" , "0" , "0" , "0" , "Icon_Resource_B" , string.Empty , "BlueMite" ) );
			Rows.Add( new PrizesRow( "BigBlueMitePrize" , "Items" , "150" , "0" , "6" , "FALSE" , "0" , "0" , "0" , "0" , "Icon_Resource_B" , string.Empty , "BlueMite" ) );
			Rows.Add( new PrizesRow( "GreatBlueMitePrize" , "Items" , "250" , "0" , "0" , "FALSE" , "0" , "0" , "0" , "0" , "Icon_Resource_B" , string.Empty , "BlueMite" ) );
			Rows.Add( new PrizesRow( "MassiveBlueMitePrize" , "Items" , "350" , "0" , "7" , "FALSE" , "0" , "0" , "0" , "0" , "Icon_Resource_B" , string.Empty , "BlueMite" ) );
			Rows.Add( new PrizesRow( "GiganticBlueMitePrize" , "Items" , "500" , "0" , "0" , "FALSE" , "0" , "0" , "0" , "0" , "Icon_Resource_B" , string.Empty , "BlueMite" ) );
			Rows.Add( new PrizesRow( "EpicBlueMitePrize" , "Items" , "600" , "0" , "0" , "FALSE" , "0" , "0" , "0" , "0" , "Icon_Resource_B" , string.Empty , "BlueMite" ) );
			Rows.Add( new PrizesRow( "ChestOfLocksBlueMitePrize" , "Items" , "60" , "0" , "0" , "FALSE" , "0" , "0" , "0" , "0" , "Icon_Resource_B" , string.Empty , "BlueMite" ) );
			Rows.Add( new PrizesRow( "ChestOfLocksBlueMitePrize2" , "Items" , "150" , "0" , "0" , "FALSE" , "0" , "0" , "0" , "0" , "Icon_Resource_B" , string.Empty , "BlueMite" ) );
			Rows.Add( new PrizesRow( "ChestOfLocksOrbstonePrize" , "Items" , "15" , "0" , "0" , "FALSE" , "0" , "0" , "0" , "0" , "Icon_Orbstone" , string.Empty , "Orbstone" ) );
			Rows.Add( new PrizesRow( "TinyGoldPrize" , "Items" , "5" , "0" , "1" , "FALSE" , "0" , "0" , "0" , "0" , "Icon_Gold_new" , string.Empty , "Gold" ) );
			Rows.Add( new PrizesRow( "SmallGoldPrize" , "Items" , "10" , "0" , "3" , "FALSE" , "0" , "0" , "0" , "0" , "Icon_Gold_new" , string.Empty , "Gold" ) );
			Rows.Add( new PrizesRow( "MedGoldPrize" , "Items" , "25" , "0" , "6" , "FALSE" , "0" , "0" , "0" , "0" , "Icon_Gold_new" , string.Empty , "Gold" ) );
			Rows.Add( new PrizesRow( "BigGoldPrize" , "Items" , "75" , "0" , "7" , "FALSE" , "0" , "0" , "0" , "0" , "Icon_Gold_new" , string.Empty , "Gold" ) );
			Rows.Add( new PrizesRow( "GreatGoldPrize" , "Items" , "100" , "0" , "0" , "FALSE" , "0" , "0" , "0" , "0" , "Icon_Gold_new" , string.Empty , "Gold" ) );
			// The Artifact rows are the only ones with nonzero values in the seventh to ninth
			// positions. Within each tier the L, M and H rows step the seventh and eighth values
			// up by two (5/6, 7/8, 9/10 in tier 1). The ninth value stays fixed per tier at 15, 25
			// or 35, and that value is also used by the plain tier rows at the end.
			Rows.Add( new PrizesRow( "RandomTier1ArtifactL" , "Artifact" , "1" , "0" , "1" , "FALSE" , "5" , "6" , "15" , "0" , "Icon_Objective_Cage" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "RandomTier1ArtifactM" , "Artifact" , "1" , "0" , "1" , "FALSE" , "7" , "8" , "15" , "0" , "Icon_Objective_Cage" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "RandomTier1ArtifactH" , "Artifact" , "1" , "0" , "1" , "FALSE" , "9" , "10" , "15" , "0" , "Icon_Objective_Cage" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "RandomTier2ArtifactL" , "Artifact" , "1" , "0" , "2" , "FALSE" , "15" , "16" , "25" , "0" , "Icon_Objective_Cage" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "RandomTier2ArtifactM" , "Artifact" , "1" , "0" , "2" , "FALSE" , "17" , "18" , "25" , "0" , "Icon_Objective_Cage" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "RandomTier2ArtifactH" , "Artifact" , "1" , "0" , "2" , "FALSE" , "19" , "20" , "25" , "0" , "Icon_Objective_Cage" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "RandomTier3ArtifactL" , "Artifact" , "1" , "0" , "3" , "FALSE" , "25" , "26" , "35" , "0" , "Icon_Objective_Cage" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "RandomTier3ArtifactM" , "Artifact" , "1" , "0" , "3" , "FALSE" , "27" , "28" , "35" , "0" , "Icon_Objective_Cage" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "RandomTier3ArtifactH" , "Artifact" , "1" , "0" , "3" , "FALSE" , "29" , "30" , "35" , "0" , "Icon_Objective_Cage" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "RandomTier1Artifact" , "Artifact" , "1" , "0" , "0" , "FALSE" , "0" , "0" , "15" , "0" , "Icon_Objective_Cage" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "RandomTier2Artifact" , "Artifact" , "1" , "0" , "0" , "FALSE" , "0" , "0" , "25" , "0" , "Icon_Objective_Cage" , string.Empty , string.Empty ) );
			Rows.Add( new PrizesRow( "RandomTier3Artifact" , "Artifact" , "1" , "0" , "0" , "FALSE" , "0" , "0" , "35" , "0" , "Icon_Objective_Cage" , string.Empty , string.Empty ) );
		}

		// The master gamedata is a singleton because there is no need for additional instances
		public static Prizes Instance {
			get {
				// Returns the one shared instance, so every caller sees the same Rows list.
				return NestedPrizes.instance;
			}
		}
		
		// INSTANCE METHODS
		public IGoogle2uRow GetGenRow( string in_RowString ) {
			IGoogle2uRow ret = null;

			try {
				// Enum.Parse matches member names case-sensitively and also accepts numeric text,
				// so "MedGoldPrize" and "30" both give 30 and return Rows[30], the MedGoldPrize
				// row. An unknown name throws ArgumentException. A null string throws
				// ArgumentNullException, and an out-of-range number such as "99" makes the indexer
				// throw ArgumentOutOfRangeException. Both are subclasses of ArgumentException, so
				// each of these cases lands in the handler below and yields null.
				ret = Rows[ (int)Enum.Parse( typeof( rowIds ), in_RowString ) ]; 
			} catch ( ArgumentException ) {
				UnityEngine.Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
			} 
			
			return ret;
		}
		
		/// <summary>
		/// Same lookup as GetRow(rowIds), but the row is returned through the IGoogle2uRow type.
		/// </summary>
		public IGoogle2uRow GetGenRow( Prizes.rowIds in_RowID ) {
			IGoogle2uRow ret = null;
			
			try {
				// Indexes Rows directly with the enum's integer value, so in_RowID must be a
				// defined member from 0 to 44. For example, rowIds.GreatGoldPrize is 32 and
				// returns the row built from "GreatGoldPrize". A value cast from an integer
				// outside that range makes the List indexer throw ArgumentOutOfRangeException,
				// which this method does not catch.
				ret = Rows[ (int)in_RowID ];
			} catch ( KeyNotFoundException e ) {
				UnityEngine.Debug.LogError( in_RowID + " not found: " + e.Message ); 
			}
			
			return ret;
		}
		
		/// <summary>
		/// Typed counterpart of the enum GetGenRow. It uses the same index rule and behaves the
		/// same for values outside 0 to 44, but returns a PrizesRow, so callers need no cast.
		/// </summary>
		public PrizesRow GetRow( rowIds in_RowID ) {
			PrizesRow ret = null;

			try {
				ret = Rows[ (int)in_RowID ]; 
			} catch ( KeyNotFoundException e ) {
				UnityEngine.Debug.LogError( in_RowID + " not found: " + e.Message ); 
			}
			
			return ret;
		}

		/// <summary>
		/// Typed counterpart of the string GetGenRow. It takes the same Enum.Parse path, so an
		/// unknown name, a null or an out-of-range number is logged and gives null.
		/// </summary>
		public PrizesRow GetRow( string in_RowString ) {
			PrizesRow ret = null;
			
			try {
				ret = Rows[ (int)Enum.Parse( typeof( rowIds ), in_RowString ) ]; 
			} catch ( ArgumentException ) {
				UnityEngine.Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
			} 
			
			return ret;
		}
		
		/// <summary>
		/// Each value is the position of its row in Rows and rowNames, numbered 0 to 44 in
		/// constructor order. The string lookups depend on the member names matching the row names
		/// exactly, because Enum.Parse turns the name into this index.
		/// </summary>
		public enum rowIds {
			SmallMitePrize1 = 0 ,
			SmallMitePrize2 = 1 ,
			MediumMitePrize1 = 2 ,
			MediumMitePrize2 = 3 ,
			LargeMitePrize1 = 4 ,
			LargeMitePrize2 = 5 ,
			HugeMitePrize1 = 6 ,
			HugeMitePrize2 = 7 ,
			HugeMitePrize3 = 8 ,
			BigCacheBagMitePrize1 = 9 ,
			BigCacheBagMitePrize2 = 10 ,
			BigCacheBagMitePrize3 = 11 ,
			RelativeMitePrize1 = 12 ,
			RelativeMitePrize2 = 13 ,
			RelativeMitePrize3 = 14 ,
			SmallOrbstonePrize = 15 ,
			MediumOrbstonePrize = 16 ,
			TinyBlueMitePrize = 17 ,
			SmallBlueMitePrize = 18 ,
			MedBlueMitePrize = 19 ,
			BigBlueMitePrize = 20 ,
			GreatBlueMitePrize = 21 ,
			MassiveBlueMitePrize = 22 ,
			GiganticBlueMitePrize = 23 ,
			EpicBlueMitePrize = 24 ,
			ChestOfLocksBlueMitePrize = 25 ,
			ChestOfLocksBlueMitePrize2 = 26 ,
			ChestOfLocksOrbstonePrize = 27 ,
			TinyGoldPrize = 28 ,
			SmallGoldPrize = 29 ,
			MedGoldPrize = 30 ,
			BigGoldPrize = 31 ,
			GreatGoldPrize = 32 ,
			RandomTier1ArtifactL = 33 ,
			RandomTier1ArtifactM = 34 ,
			RandomTier1ArtifactH = 35 ,
			RandomTier2ArtifactL = 36 ,
			RandomTier2ArtifactM = 37 ,
			RandomTier2ArtifactH = 38 ,
			RandomTier3ArtifactL = 39 ,
			RandomTier3ArtifactM = 40 ,
			RandomTier3ArtifactH = 41 ,
			RandomTier1Artifact = 42 ,
			RandomTier2Artifact = 43 ,
			RandomTier3Artifact = 44 ,
		}
	}
}
