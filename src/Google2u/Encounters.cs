/*
 * Holds a fixed table of 26 encounter definitions, one per rowIds member, built on the first
 * access to Encounters.Instance. Each EncountersRow names an EnemyId and an Amount, a special flag
 * with an appear probability, loot and health multipliers, two stage values, and up to four
 * localisation ids for its name. The private constructor adds rows in exactly the rowIds order,
 * and that order is the only link the lookups use: GetRow and GetGenRow turn a name or enum value
 * into an ordinal and index Rows with it. Rows parse their numeric and bool columns once and
 * return all twelve columns as strings.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;

namespace Google2u
{
	[System.Serializable]
	public class EncountersRow : IGoogle2uRow{
	  	/// <summary>
	  	/// _EnemyId is separate from the row key, and several rows share one enemy. For example,
	  	/// PawnCouple uses Pawn with Amount 2, and Franke_Special uses Frankie.
	  	/// </summary>
	  	public string _EnemyId;
		public int _Amount;
		/// <summary>
		/// _IsSpecial is true only in the Frankie row. That row is also the only one with a
		/// non-zero _AppearProbability (0.02) and _SpecialMinStage (11).
		/// </summary>
		public bool _IsSpecial;
		public float _AppearProbability;
		/// <summary>
		/// Both multipliers are 1 in most rows. The loot and health pairs differ only in
		/// DevourerFTUE1 (0.5, 2), DevourerFTUE2 (0.75, 1.5), Frankie (6, 3), RockSlug (1, 3),
		/// Jelly (3, 0.75) and Franke_Special (18, 1).
		/// </summary>
		public float _SpecialLootMiteMultiplier;
		public float _SpecialHealthMultiplier;
		public int _SpecialMinStage;
		public int _SpecialStageIntervalMin;
		/// <summary>
		/// The four name ids may be empty. King, the two rescue rows, Frankie and several later
		/// rows fill only _NameLocId, and None leaves all four empty.
		/// </summary>
		public string _NameLocId;
		public string _NameLocId2;
		public string _NameLocId3;
		public string _NameLocId4;
		static Dictionary<string ,int> indexlookup = null;
		/// <summary>
		/// Every argument is trimmed or parsed, so each call below passes a literal or
		/// string.Empty. Each column is handled on its own: a failed parse logs an error naming
		/// that column and leaves its field at 0 or false, while the other columns still load.
		/// </summary>
		public EncountersRow(string __Id, string __EnemyId, string __Amount, string __IsSpecial, string __AppearProbability, string __SpecialLootMiteMultiplier, string __SpecialHealthMultiplier, string __SpecialMinStage, string __SpecialStageIntervalMin, string __NameLocId, string __NameLocId2, string __NameLocId3, string __NameLocId4){
	  	_EnemyId = __EnemyId.Trim();
		int __AmountParsed;
		if (int.TryParse(__Amount , out __AmountParsed)){
		  	this._Amount = __AmountParsed;
		}else{
			Debug.LogError("Failed To Convert _Amount string: " + __Amount + " to int");
		}
		bool __IsSpecialParsed;
		// bool.TryParse ignores case, so the table's "TRUE" and "FALSE" both parse. An empty
		// string would fail and leave the field false.
		if (bool.TryParse(__IsSpecial , out __IsSpecialParsed)){
		  	this._IsSpecial = __IsSpecialParsed;
		}else{
			Debug.LogError("Failed To Convert _IsSpecial string: " + __IsSpecial + " to bool");
		}
		float __AppearProbabilityParsed;
		// The float columns use the invariant culture, so "0.02" or "0.75" reads the same on every
		// locale. The int columns use the current culture and integer style, which rejects
		// decimals such as "1.0".
		if (float.TryParse(__AppearProbability , NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out __AppearProbabilityParsed)){
		  	this._AppearProbability = __AppearProbabilityParsed;
		}else{
			Debug.LogError("Failed To Convert _AppearProbability string: " + __AppearProbability + " to float");
		}
		float __SpecialLootMiteMultiplierParsed;
		if (float.TryParse(__SpecialLootMiteMultiplier , NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out __SpecialLootMiteMultiplierParsed)){
		  	this._SpecialLootMiteMultiplier = __SpecialLootMiteMultiplierParsed;
		}else{
			Debug.LogError("Failed To Convert _SpecialLootMiteMultiplier string: " + __SpecialLootMiteMultiplier + " to float");
		}
		float __SpecialHealthMultiplierParsed;
		if (float.TryParse(__SpecialHealthMultiplier , NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out __SpecialHealthMultiplierParsed)){
		  	this._SpecialHealthMultiplier = __SpecialHealthMultiplierParsed;
		}else{
			Debug.LogError("Failed To Convert _SpecialHealthMultiplier string: " + __SpecialHealthMultiplier + " to float");
		}
		int __SpecialMinStageParsed;
		if (int.TryParse(__SpecialMinStage , out __SpecialMinStageParsed)){
		  	this._SpecialMinStage = __SpecialMinStageParsed;
		}else{
			Debug.LogError("Failed To Convert _SpecialMinStage string: " + __SpecialMinStage + " to int");
		}
		int __SpecialStageIntervalMinParsed;
		if (int.TryParse(__SpecialStageIntervalMin , out __SpecialStageIntervalMinParsed)){
		  	this._SpecialStageIntervalMin = __SpecialStageIntervalMinParsed;
		}else{
			Debug.LogError("Failed To Convert _SpecialStageIntervalMin string: " + __SpecialStageIntervalMin + " to int");
		}
		_NameLocId = __NameLocId.Trim();
		_NameLocId2 = __NameLocId2.Trim();
		_NameLocId3 = __NameLocId3.Trim();
		_NameLocId4 = __NameLocId4.Trim();
		}
		/// <summary>
		/// Twelve columns, matching indexes 0 to 11 in GetStringDataByIndex and the twelve names in
		/// GetStringData.
		/// </summary>
		public int Length{
			get{
				return 12;
			}
		}
		public string this[int i] {
			get{
				return GetStringDataByIndex(i);
			}
		}
		/// <summary>
		/// Index order follows the constructor's arguments after the id, and any index outside 0 to
		/// 11 returns string.Empty. Bools and floats use .NET default formatting, so true reads
		/// "True" and 0.02 uses the current culture's decimal separator.
		/// </summary>
		public string GetStringDataByIndex(int index){
			string item = string.Empty;
			switch(index){
				case 0:
					item = _EnemyId.ToString();
					break;
				case 1:
					item = _Amount.ToString();
					break;
				case 2:
					item = _IsSpecial.ToString();
					break;
				case 3:
					item = _AppearProbability.ToString();
					break;
				case 4:
					item = _SpecialLootMiteMultiplier.ToString();
					break;
				case 5:
					item = _SpecialHealthMultiplier.ToString();
					break;
				case 6:
					item = _SpecialMinStage.ToString();
					break;
				case 7:
					item = _SpecialStageIntervalMin.ToString();
					break;
				case 8:
					item = _NameLocId.ToString();
					break;
				case 9:
					item = _NameLocId2.ToString();
					break;
				case 10:
					item = _NameLocId3.ToString();
					break;
				case 11:
					item = _NameLocId4.ToString();
					break;
			}
			return item;
		}
		/// <summary>
		/// Column names are the field names without their leading underscore and are matched
		/// case-sensitively. An unknown name returns string.Empty rather than failing.
		/// </summary>
		public string GetStringData(string colID){
			string item = string.Empty;
			switch(colID){
				case "EnemyId":
					item = _EnemyId.ToString();
					break;
				case "Amount":
					item = _Amount.ToString();
					break;
				case "IsSpecial":
					item = _IsSpecial.ToString();
					break;
				case "AppearProbability":
					item = _AppearProbability.ToString();
					break;
				case "SpecialLootMiteMultiplier":
					item = _SpecialLootMiteMultiplier.ToString();
					break;
				case "SpecialHealthMultiplier":
					item = _SpecialHealthMultiplier.ToString();
					break;
				case "SpecialMinStage":
					item = _SpecialMinStage.ToString();
					break;
				case "SpecialStageIntervalMin":
					item = _SpecialStageIntervalMin.ToString();
					break;
				case "NameLocId":
					item = _NameLocId.ToString();
					break;
				case "NameLocId2":
					item = _NameLocId2.ToString();
					break;
				case "NameLocId3":
					item = _NameLocId3.ToString();
					break;
				case "NameLocId4":
					item = _NameLocId4.ToString();
					break;
			}
			return item;
		}
		/// <summary>
		/// Builds one "{Name : value} " group per column in index order. For example, the None row
		/// begins "{EnemyId : None} {Amount : 0} {IsSpecial : False} ".
		/// </summary>
		public override string ToString() {
			string item = string.Empty;
			item += "{EnemyId : " + _EnemyId.ToString() + "} ";
			item += "{Amount : " + _Amount.ToString() + "} ";
			item += "{IsSpecial : " + _IsSpecial.ToString() + "} ";
			item += "{AppearProbability : " + _AppearProbability.ToString() + "} ";
			item += "{SpecialLootMiteMultiplier : " + _SpecialLootMiteMultiplier.ToString() + "} ";
			item += "{SpecialHealthMultiplier : " + _SpecialHealthMultiplier.ToString() + "} ";
			item += "{SpecialMinStage : " + _SpecialMinStage.ToString() + "} ";
			item += "{SpecialStageIntervalMin : " + _SpecialStageIntervalMin.ToString() + "} ";
			item += "{NameLocId : " + _NameLocId.ToString() + "} ";
			item += "{NameLocId2 : " + _NameLocId2.ToString() + "} ";
			item += "{NameLocId3 : " + _NameLocId3.ToString() + "} ";
			item += "{NameLocId4 : " + _NameLocId4.ToString() + "} ";
			return item;
		}
	}

	public sealed class Encounters :IGoogle2uDB {
		public enum rowIds{
			Devourer,
			DevourerFTUE1,
			DevourerFTUE2,
			Dumbie,
			Facie,
			Lola,
			Pawn,
			Pepe,
			Pikku,
			Rook,
			Frankie,
			PawnCouple,
			PikkuTeam,
			PikkuFullTeam,
			King,
			TemperRescue,
			TripleRescue,
			Devourer_Alt_Fire,
			Slugula,
			Kraken,
			RockSlug,
			Jelly,
			Devourer_Alien,
			Queen_Ice,
			Franke_Special,
			None,
			}
		/// <summary>
		/// rowNames repeats the rowIds member names in the same order. Neither it nor the enum is
		/// checked against Rows, so adding a row means changing all three together.
		/// </summary>
		public string[] rowNames = {"Devourer","DevourerFTUE1","DevourerFTUE2","Dumbie","Facie","Lola","Pawn","Pepe","Pikku","Rook","Frankie","PawnCouple","PikkuTeam","PikkuFullTeam","King","TemperRescue","TripleRescue","Devourer_Alt_Fire","Slugula","Kraken","RockSlug","Jelly","Devourer_Alien","Queen_Ice","Franke_Special","None"}
		;
		/// <summary>
		/// Rows is a public mutable list, and the index-based lookups assume its entries are not
		/// reordered, inserted or removed after the constructor runs.
		/// </summary>
		public List<EncountersRow> Rows = new List<EncountersRow>();

		/// <summary>
		/// The order here must follow rowIds exactly; for example, Frankie is the eleventh Add and
		/// rowIds.Frankie is 10. The last row, None, has Amount 0 and no name ids.
		/// </summary>
		private Encounters() {
			Rows.Add(new EncountersRow("Devourer","Devourer","1","FALSE","0","1","1","0","0","ID_ENCOUNTER_NAME_DEVOURER","ID_ENCOUNTER_NAME_DEVOURER_2","ID_ENCOUNTER_NAME_DEVOURER_3","ID_ENCOUNTER_NAME_DEVOURER_4"));
			Rows.Add(new EncountersRow("DevourerFTUE1","Devourer","1","FALSE","0","0.5","2","0","0","ID_ENCOUNTER_NAME_DEVOURER","ID_ENCOUNTER_NAME_DEVOURER_2","ID_ENCOUNTER_NAME_DEVOURER_3","ID_ENCOUNTER_NAME_DEVOURER_4"));
			Rows.Add(new EncountersRow("DevourerFTUE2","Devourer","1","FALSE","0","0.75","1.5","0","0","ID_ENCOUNTER_NAME_DEVOURER","ID_ENCOUNTER_NAME_DEVOURER_3","ID_ENCOUNTER_NAME_DEVOURER_4","ID_ENCOUNTER_NAME_DEVOURER_5"));
			Rows.Add(new EncountersRow("Dumbie","Dumbie","1","FALSE","0","1","1","0","0","ID_ENCOUNTER_NAME_DUMBIE","ID_ENCOUNTER_NAME_DUMBIE_2","ID_ENCOUNTER_NAME_DUMBIE_3","ID_ENCOUNTER_NAME_DUMBIE_4"));
			Rows.Add(new EncountersRow("Facie","Facie","1","FALSE","0","1","1","0","0","ID_ENCOUNTER_NAME_FACIE","ID_ENCOUNTER_NAME_FACIE_2","ID_ENCOUNTER_NAME_FACIE_3","ID_ENCOUNTER_NAME_FACIE_4"));
			Rows.Add(new EncountersRow("Lola","Lola","1","FALSE","0","1","1","0","0","ID_ENCOUNTER_NAME_LOLA","ID_ENCOUNTER_NAME_LOLA_2","ID_ENCOUNTER_NAME_LOLA_3","ID_ENCOUNTER_NAME_LOLA_4"));
			Rows.Add(new EncountersRow("Pawn","Pawn","1","FALSE","0","1","1","0","0","ID_ENCOUNTER_NAME_PAWN","ID_ENCOUNTER_NAME_PAWN_2","ID_ENCOUNTER_NAME_PAWN_3","ID_ENCOUNTER_NAME_PAWN_4"));
			Rows.Add(new EncountersRow("Pepe","Pepe","1","FALSE","0","1","1","0","0","ID_ENCOUNTER_NAME_PEPE","ID_ENCOUNTER_NAME_PEPE_2","ID_ENCOUNTER_NAME_PEPE_3","ID_ENCOUNTER_NAME_PEPE_4"));
			Rows.Add(new EncountersRow("Pikku","Pikku","1","FALSE","0","1","1","0","0","ID_ENCOUNTER_NAME_PIKKU","ID_ENCOUNTER_NAME_PIKKU_2","ID_ENCOUNTER_NAME_PIKKU_3","ID_ENCOUNTER_NAME_PIKKU_4"));
			Rows.Add(new EncountersRow("Rook","Rook","1","FALSE","0","1","1","0","0","ID_ENCOUNTER_NAME_ROOK","ID_ENCOUNTER_NAME_ROOK_2","ID_ENCOUNTER_NAME_ROOK_3","ID_ENCOUNTER_NAME_ROOK_4"));
			Rows.Add(new EncountersRow("Frankie","Frankie","1","TRUE","0.02","6","3","11","0","ID_ENCOUNTER_NAME_FRANKIE",string.Empty,string.Empty,string.Empty));
			Rows.Add(new EncountersRow("PawnCouple","Pawn","2","FALSE","0","1","1","0","0","ID_ENCOUNTER_NAME_PAWN_COUPLE","ID_ENCOUNTER_NAME_PAWN_COUPLE_2","ID_ENCOUNTER_NAME_PAWN_COUPLE_3","ID_ENCOUNTER_NAME_PAWN_COUPLE_4"));
			Rows.Add(new EncountersRow("PikkuTeam","Pikku","3","FALSE","0","1","1","0","0","ID_ENCOUNTER_NAME_PIKKU_TEAM","ID_ENCOUNTER_NAME_PIKKU_TEAM_2","ID_ENCOUNTER_NAME_PIKKU_TEAM_3","ID_ENCOUNTER_NAME_PIKKU_TEAM_4"));
			Rows.Add(new EncountersRow("PikkuFullTeam","Pikku","5","FALSE","0","1","1","0","0","ID_ENCOUNTER_NAME_PIKKU_FULL_TEAM","ID_ENCOUNTER_NAME_PIKKU_FULL_TEAM_2","ID_ENCOUNTER_NAME_PIKKU_FULL_TEAM_3","ID_ENCOUNTER_NAME_PIKKU_FULL_TEAM_4"));
			Rows.Add(new EncountersRow("King","King","1","FALSE","0","1","1","0","0","ID_ENCOUNTER_NAME_KING",string.Empty,string.Empty,string.Empty));
			Rows.Add(new EncountersRow("TemperRescue","TemperRescue","1","FALSE","0","1","1","0","0","ID_ENCOUNTER_NAME_RESCUE",string.Empty,string.Empty,string.Empty));
			Rows.Add(new EncountersRow("TripleRescue","TripleRescue","1","FALSE","0","1","1","0","0","ID_ENCOUNTER_NAME_RESCUE",string.Empty,string.Empty,string.Empty));
			Rows.Add(new EncountersRow("Devourer_Alt_Fire","Devourer_Fire","1","FALSE","0","1","1","0","0","ID_ENCOUNTER_NAME_DEVOURER","ID_ENCOUNTER_NAME_DEVOURER_2","ID_ENCOUNTER_NAME_DEVOURER_3","ID_ENCOUNTER_NAME_DEVOURER_4"));
			Rows.Add(new EncountersRow("Slugula","Slugula","1","FALSE","0","1","1","0","0","ID_ENCOUNTER_NAME_DEVOURER","ID_ENCOUNTER_NAME_DEVOURER_2","ID_ENCOUNTER_NAME_DEVOURER_3","ID_ENCOUNTER_NAME_DEVOURER_4"));
			Rows.Add(new EncountersRow("Kraken","Kraken","1","FALSE","0","1","1","0","0","ID_ENCOUNTER_NAME_PIKKU","ID_ENCOUNTER_NAME_PIKKU_2","ID_ENCOUNTER_NAME_PIKKU_3","ID_ENCOUNTER_NAME_PIKKU_4"));
			Rows.Add(new EncountersRow("RockSlug","RockSlug","1","FALSE","0","1","3","0","0","ID_ENCOUNTER_NAME_PIKKU",string.Empty,string.Empty,string.Empty));
			Rows.Add(new EncountersRow("Jelly","Jelly","1","FALSE","0","3","0.75","0","0","ID_ENCOUNTER_NAME_PIKKU",string.Empty,string.Empty,string.Empty));
			Rows.Add(new EncountersRow("Devourer_Alien","Devourer_Alien","1","FALSE","0","1","1","0","0","ID_ENCOUNTER_NAME_PIKKU",string.Empty,string.Empty,string.Empty));
			Rows.Add(new EncountersRow("Queen_Ice","Queen_Ice","1","FALSE","0","1","1","0","0","ID_ENCOUNTER_NAME_PIKKU",string.Empty,string.Empty,string.Empty));
			Rows.Add(new EncountersRow("Franke_Special","Frankie","1","FALSE","0","18","1","0","0","ID_ENCOUNTER_NAME_FRANKIE",string.Empty,string.Empty,string.Empty));
			Rows.Add(new EncountersRow("None","None","0","FALSE","0","1","1","0","0",string.Empty,string.Empty,string.Empty,string.Empty));
		}

		class NestedEncounters{
			/// <summary>
			/// The empty static constructor stops the runtime from running the field initialiser
			/// before first use. The table is therefore built once, when Instance is first read.
			/// </summary>
			static NestedEncounters() {}
			internal static readonly Encounters instance = new Encounters();
		}

		public static Encounters Instance {
			get{
				return NestedEncounters.instance
				;
			}
		}

		/// <summary>
		/// For example, "Frankie" parses to 10 and returns Rows[10], the row with AppearProbability
		/// 0.02. Enum.Parse is case-sensitive, so "frankie" fails. Unknown, empty or null input
		/// raises an ArgumentException or a subclass of it, which is logged and makes the method
		/// return null.
		/// </summary>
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
		/// <summary>
		/// Reaches the same row as GetRow(rowIds), but typed as IGoogle2uRow for code that handles
		/// any table through the shared interface.
		/// </summary>
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow ___Row = null;
			try{
				___Row = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException e){
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return ___Row;

		}

		/// <summary>
		/// Indexes Rows directly by the enum ordinal; for example, rowIds.None is 25 and returns
		/// the last row added.
		/// </summary>
		public EncountersRow GetRow(rowIds in_RowID)
		{
			EncountersRow ___Row = null;
			try{
				___Row = Rows[(int)in_RowID];
			}
			catch(System.Collections.Generic.KeyNotFoundException e){
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			return ___Row;

		}
		/// <summary>
		/// Enum.Parse also takes a numeric string, so "3" returns the Dumbie row. Comma-separated
		/// names are ORed together: "Dumbie, Facie" gives 3 | 4 = 7, which is the Pepe row.
		/// </summary>
		public EncountersRow GetRow(string in_RowString)
		{
			EncountersRow ___Row = null;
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
