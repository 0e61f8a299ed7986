/*
 * Holds the main track's stage table as code: ninety rows built once, in stage order, behind one
 * lazily created shared instance. The rowIds enum, the rowNames array and the Rows list run
 * parallel, index for index. GetGenRow relies on that: it parses a row name into its enum value
 * and uses the number as the index into Rows. Each row is made from twelve strings, and the table
 * lays out its content in blocks of ten stages.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Google2u
{
	/// <summary>
	/// The main track's stages, in stage order: every stage ends with a boss, the king at every
	/// tenth stage; Temper is rescued from the boss of stage 3 and the green color power before the
	/// boss of stage 5, then the quest chain's heroes in its order (Kwincy at stage 7 to Newt at
	/// 85) and the other colors' powers (purple 8, yellow 15, red 24, blue 33). The portal opens at
	/// stage 80, past which the first relics are found.
	/// </summary>
	public sealed class Stages :IGoogle2uDB {
		/// <summary>
		/// Stage1 has value 0 and StageN has value N-1. These values are the indexes GetGenRow
		/// reads, so this enum must list stages in the same order as the rows added in the
		/// constructor.
		/// </summary>
		public enum rowIds{
			Stage1,
			Stage2,
			Stage3,
			Stage4,
			Stage5,
			Stage6,
			Stage7,
			Stage8,
			Stage9,
			Stage10,
			Stage11,
			Stage12,
			Stage13,
			Stage14,
			Stage15,
			Stage16,
			Stage17,
			Stage18,
			Stage19,
			Stage20,
			Stage21,
			Stage22,
			Stage23,
			Stage24,
			Stage25,
			Stage26,
			Stage27,
			Stage28,
			Stage29,
			Stage30,
			Stage31,
			Stage32,
			Stage33,
			Stage34,
			Stage35,
			Stage36,
			Stage37,
			Stage38,
			Stage39,
			Stage40,
			Stage41,
			Stage42,
			Stage43,
			Stage44,
			Stage45,
			Stage46,
			Stage47,
			Stage48,
			Stage49,
			Stage50,
			Stage51,
			Stage52,
			Stage53,
			Stage54,
			Stage55,
			Stage56,
			Stage57,
			Stage58,
			Stage59,
			Stage60,
			Stage61,
			Stage62,
			Stage63,
			Stage64,
			Stage65,
			Stage66,
			Stage67,
			Stage68,
			Stage69,
			Stage70,
			Stage71,
			Stage72,
			Stage73,
			Stage74,
			Stage75,
			Stage76,
			Stage77,
			Stage78,
			Stage79,
			Stage80,
			Stage81,
			Stage82,
			Stage83,
			Stage84,
			Stage85,
			Stage86,
			Stage87,
			Stage88,
			Stage89,
			Stage90,
			}
		/// <summary>
		/// Holds the same ninety names as rowIds, in the same order, so rowNames[i] names the row
		/// at Rows[i].
		/// </summary>
		public string[] rowNames = {"Stage1","Stage2","Stage3","Stage4","Stage5","Stage6","Stage7","Stage8","Stage9","Stage10","Stage11","Stage12","Stage13","Stage14","Stage15","Stage16","Stage17","Stage18","Stage19","Stage20","Stage21","Stage22","Stage23","Stage24","Stage25","Stage26","Stage27","Stage28","Stage29","Stage30","Stage31","Stage32","Stage33","Stage34","Stage35","Stage36","Stage37","Stage38","Stage39","Stage40","Stage41","Stage42","Stage43","Stage44","Stage45","Stage46","Stage47","Stage48","Stage49","Stage50","Stage51","Stage52","Stage53","Stage54","Stage55","Stage56","Stage57","Stage58","Stage59","Stage60","Stage61","Stage62","Stage63","Stage64","Stage65","Stage66","Stage67","Stage68","Stage69","Stage70","Stage71","Stage72","Stage73","Stage74","Stage75","Stage76","Stage77","Stage78","Stage79","Stage80","Stage81","Stage82","Stage83","Stage84","Stage85","Stage86","Stage87","Stage88","Stage89","Stage90"}
		;
		/// <summary>
		/// This list is public and mutable. Adding, removing or reordering entries shifts the row
		/// that every rowIds value maps to.
		/// </summary>
		public List<StagesRow> Rows = new List<StagesRow>();

		/// <summary>
		/// Each row takes twelve strings. The first is the stage id, the same text as its rowIds
		/// member. The second is "Main" and the fifth "TreeCity" in every row, and the fourth,
		/// eleventh and twelfth are empty in every row.
		/// </summary>
		private Stages() {
			// Only stages 1 and 2 have their own third argument, DevourerFTUE1 and DevourerFTUE2.
			// Every other stage has Devourer or King there.
			Rows.Add(new StagesRow("Stage1","Main","DevourerFTUE1","","TreeCity","","","Pawn","Rook","Pikku","",""));
			Rows.Add(new StagesRow("Stage2","Main","DevourerFTUE2","","TreeCity","","","Pawn","Rook","Pikku","",""));
			// Where the sixth argument is TemperRescue, the seventh holds an upper-case name.
			// Where it is TripleRescue, the seventh holds a color name instead. Rows with neither
			// leave both empty.
			Rows.Add(new StagesRow("Stage3","Main","Devourer","","TreeCity","TemperRescue","TEMPER","Pawn","Rook","Pikku","",""));
			Rows.Add(new StagesRow("Stage4","Main","Devourer","","TreeCity","","","Pawn","Rook","Pikku","",""));
			Rows.Add(new StagesRow("Stage5","Main","Devourer","","TreeCity","TripleRescue","Green","Pawn","Rook","Pikku","",""));
			Rows.Add(new StagesRow("Stage6","Main","Devourer","","TreeCity","","","Pawn","Rook","Pikku","",""));
			Rows.Add(new StagesRow("Stage7","Main","Devourer","","TreeCity","TemperRescue","KWINCY","Pawn","Rook","Pikku","",""));
			Rows.Add(new StagesRow("Stage8","Main","Devourer","","TreeCity","TripleRescue","Purple","Pawn","Rook","Pikku","",""));
			Rows.Add(new StagesRow("Stage9","Main","Devourer","","TreeCity","","","Pawn","Rook","Pikku","",""));
			// The eighth to tenth arguments stay the same from stage 1 through this stage and
			// change as a block after every tenth stage. For example, stages 11 to 20 all share
			// Pepe, Dumbie and PawnCouple.
			Rows.Add(new StagesRow("Stage10","Main","King","","TreeCity","","","Pawn","Rook","Pikku","",""));
			Rows.Add(new StagesRow("Stage11","Main","Devourer","","TreeCity","","","Pepe","Dumbie","PawnCouple","",""));
			Rows.Add(new StagesRow("Stage12","Main","Devourer","","TreeCity","TemperRescue","BOB","Pepe","Dumbie","PawnCouple","",""));
			Rows.Add(new StagesRow("Stage13","Main","Devourer","","TreeCity","","","Pepe","Dumbie","PawnCouple","",""));
			Rows.Add(new StagesRow("Stage14","Main","Devourer","","TreeCity","","","Pepe","Dumbie","PawnCouple","",""));
			Rows.Add(new StagesRow("Stage15","Main","Devourer","","TreeCity","TripleRescue","Yellow","Pepe","Dumbie","PawnCouple","",""));
			Rows.Add(new StagesRow("Stage16","Main","Devourer","","TreeCity","","","Pepe","Dumbie","PawnCouple","",""));
			Rows.Add(new StagesRow("Stage17","Main","Devourer","","TreeCity","TemperRescue","HOWIE","Pepe","Dumbie","PawnCouple","",""));
			Rows.Add(new StagesRow("Stage18","Main","Devourer","","TreeCity","","","Pepe","Dumbie","PawnCouple","",""));
			Rows.Add(new StagesRow("Stage19","Main","Devourer","","TreeCity","","","Pepe","Dumbie","PawnCouple","",""));
			Rows.Add(new StagesRow("Stage20","Main","King","","TreeCity","","","Pepe","Dumbie","PawnCouple","",""));
			Rows.Add(new StagesRow("Stage21","Main","Devourer","","TreeCity","","","Facie","Lola","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage22","Main","Devourer","","TreeCity","TemperRescue","GENE","Facie","Lola","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage23","Main","Devourer","","TreeCity","","","Facie","Lola","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage24","Main","Devourer","","TreeCity","TripleRescue","Red","Facie","Lola","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage25","Main","Devourer","","TreeCity","","","Facie","Lola","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage26","Main","Devourer","","TreeCity","","","Facie","Lola","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage27","Main","Devourer","","TreeCity","TemperRescue","WHISPER","Facie","Lola","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage28","Main","Devourer","","TreeCity","","","Facie","Lola","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage29","Main","Devourer","","TreeCity","","","Facie","Lola","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage30","Main","King","","TreeCity","","","Facie","Lola","PikkuTeam","",""));
			// Names move between positions from block to block: PawnCouple is the tenth argument
			// for stages 11 to 20 but the ninth here, and Dumbie is ninth for 11 to 20 but eighth
			// for 41 to 50.
			Rows.Add(new StagesRow("Stage31","Main","Devourer","","TreeCity","","","Frankie","PawnCouple","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage32","Main","Devourer","","TreeCity","","","Frankie","PawnCouple","PikkuTeam","",""));
			// This is the last TripleRescue row. From stage 34 on, the sixth argument is
			// TemperRescue or empty.
			Rows.Add(new StagesRow("Stage33","Main","Devourer","","TreeCity","TripleRescue","Blue","Frankie","PawnCouple","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage34","Main","Devourer","","TreeCity","","","Frankie","PawnCouple","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage35","Main","Devourer","","TreeCity","","","Frankie","PawnCouple","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage36","Main","Devourer","","TreeCity","","","Frankie","PawnCouple","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage37","Main","Devourer","","TreeCity","","","Frankie","PawnCouple","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage38","Main","Devourer","","TreeCity","TemperRescue","TANTRUM","Frankie","PawnCouple","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage39","Main","Devourer","","TreeCity","","","Frankie","PawnCouple","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage40","Main","King","","TreeCity","","","Frankie","PawnCouple","PikkuTeam","",""));
			// From here the tenth argument is PikkuFullTeam, except for stages 61 to 70, which use
			// PikkuTeam again.
			Rows.Add(new StagesRow("Stage41","Main","Devourer","","TreeCity","","","Dumbie","Facie","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage42","Main","Devourer","","TreeCity","","","Dumbie","Facie","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage43","Main","Devourer","","TreeCity","","","Dumbie","Facie","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage44","Main","Devourer","","TreeCity","","","Dumbie","Facie","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage45","Main","Devourer","","TreeCity","TemperRescue","EDWARD","Dumbie","Facie","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage46","Main","Devourer","","TreeCity","","","Dumbie","Facie","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage47","Main","Devourer","","TreeCity","","","Dumbie","Facie","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage48","Main","Devourer","","TreeCity","","","Dumbie","Facie","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage49","Main","Devourer","","TreeCity","","","Dumbie","Facie","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage50","Main","King","","TreeCity","","","Dumbie","Facie","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage51","Main","Devourer","","TreeCity","","","Pepe","Lola","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage52","Main","Devourer","","TreeCity","TemperRescue","DENNIS","Pepe","Lola","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage53","Main","Devourer","","TreeCity","","","Pepe","Lola","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage54","Main","Devourer","","TreeCity","","","Pepe","Lola","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage55","Main","Devourer","","TreeCity","","","Pepe","Lola","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage56","Main","Devourer","","TreeCity","","","Pepe","Lola","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage57","Main","Devourer","","TreeCity","","","Pepe","Lola","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage58","Main","Devourer","","TreeCity","TemperRescue","GORDON","Pepe","Lola","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage59","Main","Devourer","","TreeCity","","","Pepe","Lola","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage60","Main","King","","TreeCity","","","Pepe","Lola","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage61","Main","Devourer","","TreeCity","","","Frankie","Facie","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage62","Main","Devourer","","TreeCity","","","Frankie","Facie","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage63","Main","Devourer","","TreeCity","","","Frankie","Facie","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage64","Main","Devourer","","TreeCity","TemperRescue","BUGGLES","Frankie","Facie","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage65","Main","Devourer","","TreeCity","","","Frankie","Facie","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage66","Main","Devourer","","TreeCity","","","Frankie","Facie","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage67","Main","Devourer","","TreeCity","","","Frankie","Facie","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage68","Main","Devourer","","TreeCity","","","Frankie","Facie","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage69","Main","Devourer","","TreeCity","","","Frankie","Facie","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage70","Main","King","","TreeCity","","","Frankie","Facie","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage71","Main","Devourer","","TreeCity","TemperRescue","KARMA","Dumbie","Lola","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage72","Main","Devourer","","TreeCity","","","Dumbie","Lola","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage73","Main","Devourer","","TreeCity","","","Dumbie","Lola","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage74","Main","Devourer","","TreeCity","","","Dumbie","Lola","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage75","Main","Devourer","","TreeCity","","","Dumbie","Lola","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage76","Main","Devourer","","TreeCity","","","Dumbie","Lola","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage77","Main","Devourer","","TreeCity","TemperRescue","BO","Dumbie","Lola","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage78","Main","Devourer","","TreeCity","","","Dumbie","Lola","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage79","Main","Devourer","","TreeCity","","","Dumbie","Lola","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage80","Main","King","","TreeCity","","","Dumbie","Lola","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage81","Main","Devourer","","TreeCity","","","Frankie","Pepe","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage82","Main","Devourer","","TreeCity","","","Frankie","Pepe","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage83","Main","Devourer","","TreeCity","","","Frankie","Pepe","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage84","Main","Devourer","","TreeCity","","","Frankie","Pepe","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage85","Main","Devourer","","TreeCity","TemperRescue","NEWT","Frankie","Pepe","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage86","Main","Devourer","","TreeCity","","","Frankie","Pepe","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage87","Main","Devourer","","TreeCity","","","Frankie","Pepe","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage88","Main","Devourer","","TreeCity","","","Frankie","Pepe","PikkuFullTeam","",""));
			Rows.Add(new StagesRow("Stage89","Main","Devourer","","TreeCity","","","Frankie","Pepe","PikkuFullTeam","",""));
			// This is the last row, so Rows.Count is 90: indexes run from 0 to 89, and Stage90
			// maps to 89.
			Rows.Add(new StagesRow("Stage90","Main","King","","TreeCity","","","Frankie","Pepe","PikkuFullTeam","",""));
		}

		/// <summary>
		/// The empty static constructor keeps the runtime from setting instance before its first
		/// use. The ninety rows are therefore built when Instance is first read, and the runtime's
		/// type initializer runs that construction once.
		/// </summary>
		class NestedStages{
			static NestedStages() {}
			internal static readonly Stages instance = new Stages();
		}

		/// <summary>
		/// Every read returns the same object. The constructor is private, so this property is the
		/// only way to get the table.
		/// </summary>
		public static Stages Instance {
			get{
				return NestedStages.instance
				;
			}
		}

		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow ___Row = null;
			try{
				// Enum.Parse("Stage24") returns 23, so this reads Rows[23], the row added for
				// Stage24. Matching is case-sensitive, so "stage24" throws ArgumentException.
				// Numeric text parses too: "5" gives Rows[5], which is Stage6. "90" parses to 90,
				// and Rows[90] throws ArgumentOutOfRangeException, which this catch also takes
				// because it derives from ArgumentException.
				___Row = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(System.ArgumentException){
				// A null name throws ArgumentNullException, which is also caught, and its message
				// then starts with " is not a member".
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			// This is null after any caught failure, so callers must check it before casting to
			// the row type.
			return ___Row;

		}
	}

}
