/*
 * Keeps three reward rows in one lazily created, shared instance; each row pairs a stages-passed
 * threshold with a blue mite amount. GetGenRow maps a row name through rowIds to its position in
 * Rows.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Google2u
{
	/// <summary>
	/// The blue mites that a reward gives by the total of stages passed: each row from its stage on.
	/// </summary>
	[System.Serializable]
	public class BlueMiteRewardsRow : IGoogle2uRow{
		public string _TotalStagesPassed;
		public string _BlueMites;
		/// <summary>
		/// Trims surrounding whitespace from both values before storing them; a null argument
		/// throws here.
		/// </summary>
		public BlueMiteRewardsRow(string __Id, string __TotalStagesPassed, string __BlueMites){
			_TotalStagesPassed = __TotalStagesPassed.Trim();
			_BlueMites = __BlueMites.Trim();
		}
		/// <summary>
		/// Column names must match exactly, and any other name returns an empty string, the same as
		/// an empty cell.
		/// </summary>
		public string GetStringData(string colID){
			string item = string.Empty;
			switch(colID){
				case "TotalStagesPassed":
					item = _TotalStagesPassed;
					break;
				case "BlueMites":
					item = _BlueMites;
					break;
			}
			return item;
		}
		public override string ToString() {
			string item = string.Empty;
			item += "{TotalStagesPassed : " + _TotalStagesPassed + "} ";
			item += "{BlueMites : " + _BlueMites + "} ";
			return item;
		}
	}

	public sealed class BlueMiteRewards :IGoogle2uDB {
		public enum rowIds{
			Stages0,
			Stages50,
			Stages100,
			}
		public string[] rowNames = {"Stages0","Stages50","Stages100"}
		;
		public List<BlueMiteRewardsRow> Rows = new List<BlueMiteRewardsRow>();

		/// <summary>
		/// Thresholds rise 0, 50, 100 while the mite amounts rise 1, 2, 3, so the rows are sorted
		/// by TotalStagesPassed.
		/// </summary>
		private BlueMiteRewards() {
			Rows.Add(new BlueMiteRewardsRow("Stages0","0","1"));
			Rows.Add(new BlueMiteRewardsRow("Stages50","50","2"));
			Rows.Add(new BlueMiteRewardsRow("Stages100","100","3"));
		}

		class NestedBlueMiteRewards{
			static NestedBlueMiteRewards() {}
			internal static readonly BlueMiteRewards instance = new BlueMiteRewards();
		}

		public static BlueMiteRewards Instance {
			get{
				return NestedBlueMiteRewards.instance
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
