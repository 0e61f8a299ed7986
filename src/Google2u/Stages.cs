using UnityEngine;
using System.Collections.Generic;

namespace Google2u
{
	/// <summary>
	/// The main track's stages, in stage order: every stage ends with a boss, the king at every
	/// tenth stage, and Temper is rescued from the boss of stage 3.
	/// </summary>
	public sealed class Stages :IGoogle2uDB {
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
			}
		public string[] rowNames = {"Stage1","Stage2","Stage3","Stage4","Stage5","Stage6","Stage7","Stage8","Stage9","Stage10","Stage11","Stage12","Stage13","Stage14","Stage15","Stage16","Stage17","Stage18","Stage19","Stage20","Stage21","Stage22","Stage23","Stage24","Stage25","Stage26","Stage27","Stage28","Stage29","Stage30"}
		;
		public List<StagesRow> Rows = new List<StagesRow>();

		private Stages() {
			Rows.Add(new StagesRow("Stage1","Main","DevourerFTUE1","","TreeCity","","","Pawn","Rook","Pikku","",""));
			Rows.Add(new StagesRow("Stage2","Main","DevourerFTUE2","","TreeCity","","","Pawn","Rook","Pikku","",""));
			Rows.Add(new StagesRow("Stage3","Main","Devourer","","TreeCity","TemperRescue","TEMPER","Pawn","Rook","Pikku","",""));
			Rows.Add(new StagesRow("Stage4","Main","Devourer","","TreeCity","","","Pawn","Rook","Pikku","",""));
			Rows.Add(new StagesRow("Stage5","Main","Devourer","","TreeCity","","","Pawn","Rook","Pikku","",""));
			Rows.Add(new StagesRow("Stage6","Main","Devourer","","TreeCity","","","Pawn","Rook","Pikku","",""));
			Rows.Add(new StagesRow("Stage7","Main","Devourer","","TreeCity","","","Pawn","Rook","Pikku","",""));
			Rows.Add(new StagesRow("Stage8","Main","Devourer","","TreeCity","","","Pawn","Rook","Pikku","",""));
			Rows.Add(new StagesRow("Stage9","Main","Devourer","","TreeCity","","","Pawn","Rook","Pikku","",""));
			Rows.Add(new StagesRow("Stage10","Main","King","","TreeCity","","","Pawn","Rook","Pikku","",""));
			Rows.Add(new StagesRow("Stage11","Main","Devourer","","TreeCity","","","Pepe","Dumbie","PawnCouple","",""));
			Rows.Add(new StagesRow("Stage12","Main","Devourer","","TreeCity","","","Pepe","Dumbie","PawnCouple","",""));
			Rows.Add(new StagesRow("Stage13","Main","Devourer","","TreeCity","","","Pepe","Dumbie","PawnCouple","",""));
			Rows.Add(new StagesRow("Stage14","Main","Devourer","","TreeCity","","","Pepe","Dumbie","PawnCouple","",""));
			Rows.Add(new StagesRow("Stage15","Main","Devourer","","TreeCity","","","Pepe","Dumbie","PawnCouple","",""));
			Rows.Add(new StagesRow("Stage16","Main","Devourer","","TreeCity","","","Pepe","Dumbie","PawnCouple","",""));
			Rows.Add(new StagesRow("Stage17","Main","Devourer","","TreeCity","","","Pepe","Dumbie","PawnCouple","",""));
			Rows.Add(new StagesRow("Stage18","Main","Devourer","","TreeCity","","","Pepe","Dumbie","PawnCouple","",""));
			Rows.Add(new StagesRow("Stage19","Main","Devourer","","TreeCity","","","Pepe","Dumbie","PawnCouple","",""));
			Rows.Add(new StagesRow("Stage20","Main","King","","TreeCity","","","Pepe","Dumbie","PawnCouple","",""));
			Rows.Add(new StagesRow("Stage21","Main","Devourer","","TreeCity","","","Facie","Lola","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage22","Main","Devourer","","TreeCity","","","Facie","Lola","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage23","Main","Devourer","","TreeCity","","","Facie","Lola","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage24","Main","Devourer","","TreeCity","","","Facie","Lola","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage25","Main","Devourer","","TreeCity","","","Facie","Lola","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage26","Main","Devourer","","TreeCity","","","Facie","Lola","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage27","Main","Devourer","","TreeCity","","","Facie","Lola","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage28","Main","Devourer","","TreeCity","","","Facie","Lola","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage29","Main","Devourer","","TreeCity","","","Facie","Lola","PikkuTeam","",""));
			Rows.Add(new StagesRow("Stage30","Main","King","","TreeCity","","","Facie","Lola","PikkuTeam","",""));
		}

		class NestedStages{
			static NestedStages() {}
			internal static readonly Stages instance = new Stages();
		}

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
				___Row = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(System.ArgumentException){
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return ___Row;

		}
	}

}
