/*
 * Holds a fixed table of one hundred rows built from string literals and hands it out through one
 * shared instance that is created lazily. The private constructor fills Rows once and in order, so
 * a row's position in the list equals the integer value of its rowIds member and the index of its
 * name in rowNames. Every lookup turns its argument into that integer, either by parsing a name
 * against rowIds or by casting an enum value, and then indexes Rows directly. Name lookups that
 * raise an ArgumentException log the failure through Unity's Debug.LogError and return null
 * instead of throwing.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Google2u
{
	/// <summary>
	/// Sealed, and its only constructor is private, so code outside the class reaches the table
	/// through Instance.
	/// </summary>
	public sealed class RepeatedEndStages : IGoogle2uDB
	{
		/// <summary>
		/// Lists the names in the same order as the rowIds members and the rows added in the
		/// constructor, so rowNames[i] names Rows[i]; for example, rowNames[9] is "EndStage10".
		/// Adding, removing or reordering a row means editing this array, the enum and the
		/// constructor together.
		/// </summary>
		public string[] rowNames = new string[]{
			"EndStage1", 
			"EndStage2", 
			"EndStage3", 
			"EndStage4", 
			"EndStage5", 
			"EndStage6", 
			"EndStage7", 
			"EndStage8", 
			"EndStage9", 
			"EndStage10", 
			"EndStage11", 
			"EndStage12", 
			"EndStage13", 
			"EndStage14", 
			"EndStage15", 
			"EndStage16", 
			"EndStage17", 
			"EndStage18", 
			"EndStage19", 
			"EndStage20", 
			"EndStage21", 
			"EndStage22", 
			"EndStage23", 
			"EndStage24", 
			"EndStage25", 
			"EndStage26", 
			"EndStage27", 
			"EndStage28", 
			"EndStage29", 
			"EndStage30", 
			"EndStage31", 
			"EndStage32", 
			"EndStage33", 
			"EndStage34", 
			"EndStage35", 
			"EndStage36", 
			"EndStage37", 
			"EndStage38", 
			"EndStage39", 
			"EndStage40", 
			"EndStage41", 
			"EndStage42", 
			"EndStage43", 
			"EndStage44", 
			"EndStage45", 
			"EndStage46", 
			"EndStage47", 
			"EndStage48", 
			"EndStage49", 
			"EndStage50", 
			"EndStage51", 
			"EndStage52", 
			"EndStage53", 
			"EndStage54", 
			"EndStage55", 
			"EndStage56", 
			"EndStage57", 
			"EndStage58", 
			"EndStage59", 
			"EndStage60", 
			"EndStage61", 
			"EndStage62", 
			"EndStage63", 
			"EndStage64", 
			"EndStage65", 
			"EndStage66", 
			"EndStage67", 
			"EndStage68", 
			"EndStage69", 
			"EndStage70", 
			"EndStage71", 
			"EndStage72", 
			"EndStage73", 
			"EndStage74", 
			"EndStage75", 
			"EndStage76", 
			"EndStage77", 
			"EndStage78", 
			"EndStage79", 
			"EndStage80", 
			"EndStage81", 
			"EndStage82", 
			"EndStage83", 
			"EndStage84", 
			"EndStage85", 
			"EndStage86", 
			"EndStage87", 
			"EndStage88", 
			"EndStage89", 
			"EndStage90", 
			"EndStage91", 
			"EndStage92", 
			"EndStage93", 
			"EndStage94", 
			"EndStage95", 
			"EndStage96", 
			"EndStage97", 
			"EndStage98", 
			"EndStage99", 
			"EndStage100", 
		};

		/// <summary>
		/// Public and mutable. The lookups assume it still holds exactly the rows the constructor
		/// added, in that order, because they derive an index from the enum rather than searching
		/// by id. Inserting or removing an element would shift every later lookup onto a different
		/// row.
		/// </summary>
		public List<RepeatedEndStagesRow> Rows = new List<RepeatedEndStagesRow>();

		/// <summary>
		/// Holder type that delays building the table until Instance is first read. The runtime
		/// runs a type's static initialization once, so the constructor runs a single time even
		/// when several threads read Instance at the same moment.
		/// </summary>
		private class NestedRepeatedEndStages
		{
			/// <summary>
			/// An explicit static constructor, even an empty one, keeps the runtime from marking
			/// the type beforefieldinit. As a result, instance is initialized on first access
			/// rather than at an earlier moment the runtime chooses.
			/// </summary>
			static NestedRepeatedEndStages()
			{
			}

			/// <summary>
			/// Created by the private constructor when the holder type initializes; because it is
			/// readonly, the reference cannot be replaced afterwards.
			/// </summary>
			internal static readonly RepeatedEndStages instance = new RepeatedEndStages();
		}

		/// <summary>
		/// Adds the rows in enum order. The first argument repeats the row's name and is followed
		/// by seven more strings. Every row passes "Devourer" second. Rows with fewer entries pad
		/// the tail with empty strings: EndStage1 has three non-empty values after its name and
		/// four empty strings, while EndStage25 fills all seven. Some rows carry identical data,
		/// such as EndStage7 and EndStage8, which is harmless because lookups go by position, not
		/// by content.
		/// </summary>
		private RepeatedEndStages()
		{
			// Becomes Rows[0]; each following Add takes the next index, matching the rowIds value
			// of the same name.
			Rows.Add (new RepeatedEndStagesRow ("EndStage1", "Devourer", "Cave 2", "Pikku", "", "", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage2", "Devourer", "Cave", "Pikku", "", "", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage3", "Devourer", "Cave 2", "Pikku", "Pepe", "", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage4", "Devourer", "Cave", "Pikku", "Pepe", "", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage5", "Devourer", "Cave", "Pikku", "Pepe", "PikkuTeam", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage6", "Devourer", "Cave 2", "Pikku", "Pepe", "PikkuTeam", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage7", "Devourer", "Cave B", "Pikku", "Pepe", "", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage8", "Devourer", "Cave B", "Pikku", "Pepe", "", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage9", "Devourer", "Cave", "Pikku", "Pepe", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage10", "Devourer", "Cave 2", "Pikku", "Pepe", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage11", "Devourer", "Greens", "Dumbie", "Pepe", "", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage12", "Devourer", "Greens", "Dumbie", "Pepe", "PikkuTeam", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage13", "Devourer", "Greens", "Dumbie", "Pepe", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage14", "Devourer", "Greens", "Dumbie", "Pepe", "PikkuTeam", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage15", "Devourer", "Cave B", "Dumbie", "Pepe", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage16", "Devourer", "Greens B", "Dumbie", "Pepe", "PikkuTeam", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage17", "Devourer", "Greens B", "Dumbie", "Pawn", "Facie", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage18", "Devourer", "Greens B", "Dumbie", "Pawn", "Facie", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage19", "Devourer", "Greens", "Dumbie", "Pawn", "Facie", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage20", "Devourer", "Greens", "Dumbie", "Pawn", "PikkuTeam", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage21", "Devourer", "Cave B", "Pawn", "Rook", "Pawn", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage22", "Devourer", "Cave B", "Pepe", "Rook", "Pawn", "PikkuTeam", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage23", "Devourer", "Cave", "Pepe", "Rook", "Pawn", "Lola", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage24", "Devourer", "Cave", "PikkuTeam", "Rook", "Pawn", "Lola", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage25", "Devourer", "Cave", "Dumbie", "Rook", "Pawn", "Facie", "Pepe")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage26", "Devourer", "Cave", "Pawn", "Rook", "Lola", "Facie", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage27", "Devourer", "Cave B", "Pepe", "Rook", "Lola", "PikkuTeam", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage28", "Devourer", "Cave B", "Pawn", "Rook", "Lola", "Facie", "Pepe")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage29", "Devourer", "Cave B", "Pepe", "Rook", "Lola", "PikkuTeam", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage30", "Devourer", "Cave", "Pepe", "Rook", "Lola", "PikkuTeam", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage31", "Devourer", "Tree City", "PikkuTeam", "Rook", "Facie", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage32", "Devourer", "Tree City", "Dumbie", "Rook", "Pawn", "Facie", "Pepe")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage33", "Devourer", "Tree City", "Dumbie", "Rook", "Pawn", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage34", "Devourer", "Tree City", "Pepe", "Rook", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage35", "Devourer", "Tree City 2", "Dumbie", "Rook", "Pawn", "Facie", "Pepe")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage36", "Devourer", "Tree City 2", "Pawn", "Rook", "Lola", "Pawn", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage37", "Devourer", "Tree City 2", "Pepe", "Pawn", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage38", "Devourer", "Tree City 2", "Pawn", "Rook", "Lola", "Facie", "Pepe")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage39", "Devourer", "Tree City", "Pepe", "Pawn", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage40", "Devourer", "Cave", "Pepe", "Rook", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage41", "Devourer", "Greens", "PikkuTeam", "Rook", "Facie", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage42", "Devourer", "Cave", "Dumbie", "Rook", "Pawn", "Facie", "Pepe")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage43", "Devourer", "Greens", "Pawn", "Rook", "Lola", "PikkuTeam", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage44", "Devourer", "Cave", "Pepe", "Pawn", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage45", "Devourer", "Greens", "Pawn", "Rook", "Lola", "Facie", "Pepe")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage46", "Devourer", "Cave", "Pepe", "Pawn", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage47", "Devourer", "Cave", "Pepe", "Rook", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage48", "Devourer", "Cave", "PikkuTeam", "Rook", "Facie", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage49", "Devourer", "Greens B", "Dumbie", "Rook", "Pawn", "Facie", "Pepe")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage50", "Devourer", "Shipwrecks", "Dumbie", "Rook", "Pawn", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage51", "Devourer", "Shipwrecks", "Pepe", "Rook", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage52", "Devourer", "Shipwrecks", "Dumbie", "Rook", "Pawn", "Facie", "Pepe")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage53", "Devourer", "Shipwrecks", "Pawn", "Rook", "Lola", "PikkuFullTeam", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage54", "Devourer", "Shipwrecks", "Pepe", "Pawn", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage55", "Devourer", "Shipwrecks", "Pawn", "Rook", "Lola", "Facie", "Pepe")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage56", "Devourer", "Shipwrecks", "Pepe", "Pawn", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage57", "Devourer", "Shipwrecks", "Pepe", "Rook", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage58", "Devourer", "Shipwrecks", "PikkuTeam", "Rook", "Facie", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage59", "Devourer", "Shipwrecks", "Dumbie", "Rook", "Pawn", "Facie", "Pepe")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage60", "Devourer", "Cave B", "Pawn", "Rook", "Lola", "Pawn", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage61", "Devourer", "Cave B", "Pepe", "Pawn", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage62", "Devourer", "Cave B", "Pawn", "Rook", "Lola", "Facie", "Pepe")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage63", "Devourer", "Cave B", "Pepe", "Pawn", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage64", "Devourer", "Greens B", "Pepe", "Rook", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage65", "Devourer", "Greens B", "PikkuTeam", "Rook", "Facie", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage66", "Devourer", "Cave B", "Dumbie", "Rook", "Pawn", "Facie", "Pepe")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage67", "Devourer", "Cave B", "Dumbie", "Rook", "Pawn", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage68", "Devourer", "Greens B", "Pepe", "Rook", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage69", "Devourer", "Greens B", "Dumbie", "Rook", "Pawn", "Facie", "Pepe")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage70", "Devourer", "Tree City", "Pawn", "Rook", "Lola", "PikkuTeam", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage71", "Devourer", "Tree City 2", "Pepe", "Pawn", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage72", "Devourer", "Tree City", "Pawn", "Rook", "Lola", "Facie", "Pepe")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage73", "Devourer", "Tree City", "Pepe", "Pawn", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage74", "Devourer", "Tree City 2", "Pepe", "Rook", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage75", "Devourer", "Tree City 2", "PikkuTeam", "Rook", "Facie", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage76", "Devourer", "Tree City", "Dumbie", "Rook", "Pawn", "Facie", "Pepe")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage77", "Devourer", "Tree City", "Pawn", "Rook", "Lola", "Rook", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage78", "Devourer", "Tree City 2", "Pepe", "Pawn", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage79", "Devourer", "Tree City", "Pawn", "Rook", "Lola", "Facie", "Pepe")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage80", "Devourer", "Cave", "Pepe", "Pawn", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage81", "Devourer", "Cave", "Pepe", "Rook", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage82", "Devourer", "Cave", "PikkuTeam", "Rook", "Facie", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage83", "Devourer", "Cave", "Pepe", "Pawn", "Rook", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage84", "Devourer", "Cave", "Pawn", "Rook", "Lola", "Facie", "Pepe")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage85", "Devourer", "Cave", "Pepe", "Pawn", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage86", "Devourer", "Cave", "Pepe", "Rook", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage87", "Devourer", "Cave", "PikkuTeam", "Rook", "Facie", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage88", "Devourer", "Cave B", "Dumbie", "Rook", "Pawn", "Facie", "Pepe")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage89", "Devourer", "Cave B", "Pawn", "Rook", "Lola", "Pawn", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage90", "Devourer", "Shipwrecks", "Pepe", "Pawn", "Facie", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage91", "Devourer", "Shipwrecks", "Pawn", "Rook", "Lola", "Facie", "Pepe")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage92", "Devourer", "Shipwrecks", "Pepe", "Pawn", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage93", "Devourer", "Shipwrecks", "Pepe", "Rook", "Lola", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage94", "Devourer", "Shipwrecks", "PikkuTeam", "Rook", "Facie", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage95", "Devourer", "Cave B", "Pepe", "Rook", "Lola", "PikkuTeam", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage96", "Devourer", "Tree City", "Pepe", "Rook", "Lola", "PikkuTeam", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage97", "Devourer", "Tree City 2", "PikkuTeam", "Rook", "Facie", "", "")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage98", "Devourer", "Tree City 2", "Dumbie", "Rook", "Pawn", "Facie", "Pepe")); 
			Rows.Add (new RepeatedEndStagesRow ("EndStage99", "Devourer", "Tree City 2", "PikkuTeam", "Rook", "Facie", "", "")); 
			// Last row, at index 99, so Rows.Count is 100 once construction finishes.
			Rows.Add (new RepeatedEndStagesRow ("EndStage100", "Devourer", "Tree City 2", "Dumbie", "Rook", "Pawn", "Facie", "Pepe")); 
		}

		/// <summary>
		/// Reading this property is what triggers construction of the table. Every later read
		/// returns the same object, so changes made to its Rows list are seen by all callers.
		/// </summary>
		public static RepeatedEndStages Instance
		{
			get
			{
				return NestedRepeatedEndStages.instance;
			}
		}

		
		/// <summary>
		/// Each member's value is its zero-based position in Rows, one less than the number in its
		/// name; for example, EndStage100 = 99. The values must stay contiguous and must match the
		/// constructor's order.
		/// </summary>
		public enum rowIds{
			EndStage1 = 0, 
			EndStage2 = 1, 
			EndStage3 = 2, 
			EndStage4 = 3, 
			EndStage5 = 4, 
			EndStage6 = 5, 
			EndStage7 = 6, 
			EndStage8 = 7, 
			EndStage9 = 8, 
			EndStage10 = 9, 
			EndStage11 = 10, 
			EndStage12 = 11, 
			EndStage13 = 12, 
			EndStage14 = 13, 
			EndStage15 = 14, 
			EndStage16 = 15, 
			EndStage17 = 16, 
			EndStage18 = 17, 
			EndStage19 = 18, 
			EndStage20 = 19, 
			EndStage21 = 20, 
			EndStage22 = 21, 
			EndStage23 = 22, 
			EndStage24 = 23, 
			EndStage25 = 24, 
			EndStage26 = 25, 
			EndStage27 = 26, 
			EndStage28 = 27, 
			EndStage29 = 28, 
			EndStage30 = 29, 
			EndStage31 = 30, 
			EndStage32 = 31, 
			EndStage33 = 32, 
			EndStage34 = 33, 
			EndStage35 = 34, 
			EndStage36 = 35, 
			EndStage37 = 36, 
			EndStage38 = 37, 
			EndStage39 = 38, 
			EndStage40 = 39, 
			EndStage41 = 40, 
			EndStage42 = 41, 
			EndStage43 = 42, 
			EndStage44 = 43, 
			EndStage45 = 44, 
			EndStage46 = 45, 
			EndStage47 = 46, 
			EndStage48 = 47, 
			EndStage49 = 48, 
			EndStage50 = 49, 
			EndStage51 = 50, 
			EndStage52 = 51, 
			EndStage53 = 52, 
			EndStage54 = 53, 
			EndStage55 = 54, 
			EndStage56 = 55, 
			EndStage57 = 56, 
			EndStage58 = 57, 
			EndStage59 = 58, 
			EndStage60 = 59, 
			EndStage61 = 60, 
			EndStage62 = 61, 
			EndStage63 = 62, 
			EndStage64 = 63, 
			EndStage65 = 64, 
			EndStage66 = 65, 
			EndStage67 = 66, 
			EndStage68 = 67, 
			EndStage69 = 68, 
			EndStage70 = 69, 
			EndStage71 = 70, 
			EndStage72 = 71, 
			EndStage73 = 72, 
			EndStage74 = 73, 
			EndStage75 = 74, 
			EndStage76 = 75, 
			EndStage77 = 76, 
			EndStage78 = 77, 
			EndStage79 = 78, 
			EndStage80 = 79, 
			EndStage81 = 80, 
			EndStage82 = 81, 
			EndStage83 = 82, 
			EndStage84 = 83, 
			EndStage85 = 84, 
			EndStage86 = 85, 
			EndStage87 = 86, 
			EndStage88 = 87, 
			EndStage89 = 88, 
			EndStage90 = 89, 
			EndStage91 = 90, 
			EndStage92 = 91, 
			EndStage93 = 92, 
			EndStage94 = 93, 
			EndStage95 = 94, 
			EndStage96 = 95, 
			EndStage97 = 96, 
			EndStage98 = 97, 
			EndStage99 = 98, 
			EndStage100 = 99, 
		}

		

		/// <summary>
		/// Resolves a row name with the two-argument Enum.Parse, which matches member names
		/// case-sensitively, then indexes Rows with the resulting integer; for example,
		/// "EndStage12" parses to 11 and returns Rows[11]. A numeric string such as "42" also
		/// parses, giving Rows[42], the row named EndStage43. An unknown name, a null string and a
		/// parsed number past the end of the list all raise exceptions derived from
		/// ArgumentException. Each of these is logged and turns into a null return, so callers must
		/// check for null.
		/// </summary>
		public IGoogle2uRow GetGenRow( string in_RowString )
		{
			// Stays null if the parse or the index throws; that null is the failure signal handed
			// back to the caller.
			IGoogle2uRow ret = null;

			try
			{
				// Enum.Parse returns a boxed object, so it is unboxed to rowIds first and then
				// converted to the int index.
				ret = (IGoogle2uRow) Rows[(int)(rowIds) System.Enum.Parse(typeof(rowIds), in_RowString)]; 
			}
			catch(System.ArgumentException)
			{
				// The message names only the input string; the exception's own text is not logged.
				Debug.LogError( in_RowString+" is not a member of the rowIds enumeration." ); 
			}



			return ret; 
		}

		/// <summary>
		/// Skips parsing and uses the enum value directly as the list index, so EndStage3 (value 2)
		/// returns Rows[2], the third row added. The result is typed as IGoogle2uRow.
		/// </summary>
		public IGoogle2uRow GetGenRow( rowIds in_RowID )
		{
			// Null is returned if the indexing step throws the exception caught below.
			IGoogle2uRow ret = null; 
			try
			{
				ret = (IGoogle2uRow) Rows[(int)in_RowID]; 
			}
			catch(System.Collections.Generic.KeyNotFoundException e)
			{
				Debug.LogError( in_RowID + " not found: " + e.Message ); 
			}

			return ret; 
		}

		/// <summary>
		/// Uses the same indexing as the enum-based GetGenRow but returns the concrete
		/// RepeatedEndStagesRow, so callers need no cast.
		/// </summary>
		public RepeatedEndStagesRow GetRow( rowIds in_RowID )
		{
			RepeatedEndStagesRow ret = null; 
			try
			{
				ret = Rows[(int)in_RowID]; 
			}
			catch(System.Collections.Generic.KeyNotFoundException e)
			{
				Debug.LogError( in_RowID + " not found: " + e.Message ); 
			}

			return ret; 
		}


		/// <summary>
		/// Uses the same parsing and error handling as the string-based GetGenRow and returns the
		/// concrete row type; for example, "EndStage100" gives Rows[99], and any ArgumentException
		/// is logged and yields null.
		/// </summary>
		public RepeatedEndStagesRow GetRow( string in_RowString )
		{
			RepeatedEndStagesRow ret = null;

			try
			{
				ret = Rows[(int)(rowIds) System.Enum.Parse(typeof(rowIds), in_RowString)]; 
			}
			catch(System.ArgumentException)
			{
				Debug.LogError( in_RowString+" is not a member of the rowIds enumeration." ); 
			}



			// Null when the parse or the index raised an ArgumentException.
			return ret; 
		}

	} // public sealed class RepeatedEndStages
} // namespace
