/*
 * Holds the ark's slot prizes as fifteen rows, three slots for each of five ark levels, with one
 * shared instance built on the first read of Instance. Rows are added in rowIds order,
 * LevelNSlotM, and GetGenRow indexes Rows by a name's enum value, so the row order must match
 * rowIds.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Google2u
{
	/// <summary>
	/// The prizes of the ark's slots: for each ark level, a mite prize for each slot level, costing one orb more for each slot level.
	/// </summary>
	public sealed class ArkLevelPrizes :IGoogle2uDB {
		public enum rowIds{
			Level0Slot0,
			Level0Slot1,
			Level0Slot2,
			Level1Slot0,
			Level1Slot1,
			Level1Slot2,
			Level2Slot0,
			Level2Slot1,
			Level2Slot2,
			Level3Slot0,
			Level3Slot1,
			Level3Slot2,
			Level4Slot0,
			Level4Slot1,
			Level4Slot2,
			}
		/// <summary>
		/// Same names and order as rowIds; each name's position is its row's index.
		/// </summary>
		public string[] rowNames = {"Level0Slot0","Level0Slot1","Level0Slot2","Level1Slot0","Level1Slot1","Level1Slot2","Level2Slot0","Level2Slot1","Level2Slot2","Level3Slot0","Level3Slot1","Level3Slot2","Level4Slot0","Level4Slot1","Level4Slot2"}
		;
		public List<ArkLevelPrizesRow> Rows = new List<ArkLevelPrizesRow>();

		private ArkLevelPrizes() {
			// The id comes first; the other arguments are the row's cells, all passed as text.
			Rows.Add(new ArkLevelPrizesRow("Level0Slot0","0","1","SmallMitePrize1","FALSE","0","1"));
			Rows.Add(new ArkLevelPrizesRow("Level0Slot1","1","1","MediumMitePrize1","FALSE","0","2"));
			Rows.Add(new ArkLevelPrizesRow("Level0Slot2","2","1","LargeMitePrize1","FALSE","0","3"));
			Rows.Add(new ArkLevelPrizesRow("Level1Slot0","0","1","SmallMitePrize1","FALSE","1","1"));
			Rows.Add(new ArkLevelPrizesRow("Level1Slot1","1","1","MediumMitePrize1","FALSE","1","2"));
			Rows.Add(new ArkLevelPrizesRow("Level1Slot2","2","1","LargeMitePrize1","FALSE","1","3"));
			Rows.Add(new ArkLevelPrizesRow("Level2Slot0","0","1","SmallMitePrize1","FALSE","2","1"));
			Rows.Add(new ArkLevelPrizesRow("Level2Slot1","1","1","MediumMitePrize1","FALSE","2","2"));
			Rows.Add(new ArkLevelPrizesRow("Level2Slot2","2","1","LargeMitePrize1","FALSE","2","3"));
			Rows.Add(new ArkLevelPrizesRow("Level3Slot0","0","1","SmallMitePrize1","FALSE","3","1"));
			Rows.Add(new ArkLevelPrizesRow("Level3Slot1","1","1","MediumMitePrize1","FALSE","3","2"));
			Rows.Add(new ArkLevelPrizesRow("Level3Slot2","2","1","LargeMitePrize1","FALSE","3","3"));
			Rows.Add(new ArkLevelPrizesRow("Level4Slot0","0","1","SmallMitePrize1","FALSE","4","1"));
			Rows.Add(new ArkLevelPrizesRow("Level4Slot1","1","1","MediumMitePrize1","FALSE","4","2"));
			Rows.Add(new ArkLevelPrizesRow("Level4Slot2","2","1","LargeMitePrize1","FALSE","4","3"));
		}

		class NestedArkLevelPrizes{
			static NestedArkLevelPrizes() {}
			/// <summary>
			/// Built by the holder's type initialiser, which the empty static constructor defers to
			/// the first read of Instance.
			/// </summary>
			internal static readonly ArkLevelPrizes instance = new ArkLevelPrizes();
		}

		public static ArkLevelPrizes Instance {
			get{
				return NestedArkLevelPrizes.instance
				;
			}
		}

		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow ___Row = null;
			try{
				// Example: "Level2Slot1" is rowIds value 7 (level 2 times three slots, plus slot
				// 1), so Rows[7] is returned. An unknown name, null or an out-of-range number
				// throws an ArgumentException kind, which is logged, and null comes back.
				___Row = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(System.ArgumentException){
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return ___Row;

		}
	}

}
