/*
 * Keeps a one-row table of fiendship powers in a lazily created, shared instance. GetGenRow
 * resolves a power's name to its row through rowIds.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Google2u
{
	/// <summary>
	/// The powers that a fiend tag switch gives, in FiendshipPowerId order.
	/// </summary>
	[System.Serializable]
	public class FiendshipPowersRow : IGoogle2uRow{
		/// <summary>
		/// The one row stores the text "FALSE" here; bool.Parse ignores case, so it reads this as
		/// false.
		/// </summary>
		public string _IsTopClass;
		public string _Duration;
		public string _Effect;
		public string _DescriptionLocId;
		public string _IconSpriteName;
		/// <summary>
		/// Trims each of the five values; passing null for any of them throws before the row
		/// exists.
		/// </summary>
		public FiendshipPowersRow(string __Id, string __IsTopClass, string __Duration, string __Effect, string __DescriptionLocId, string __IconSpriteName){
			_IsTopClass = __IsTopClass.Trim();
			_Duration = __Duration.Trim();
			_Effect = __Effect.Trim();
			_DescriptionLocId = __DescriptionLocId.Trim();
			_IconSpriteName = __IconSpriteName.Trim();
		}
		/// <summary>
		/// Returns the trimmed cell for an exact column name, or an empty string for any other
		/// name.
		/// </summary>
		public string GetStringData(string colID){
			string item = string.Empty;
			switch(colID){
				case "IsTopClass":
					item = _IsTopClass;
					break;
				case "Duration":
					item = _Duration;
					break;
				case "Effect":
					item = _Effect;
					break;
				case "DescriptionLocId":
					item = _DescriptionLocId;
					break;
				case "IconSpriteName":
					item = _IconSpriteName;
					break;
			}
			return item;
		}
		public override string ToString() {
			string item = string.Empty;
			item += "{IsTopClass : " + _IsTopClass + "} ";
			item += "{Duration : " + _Duration + "} ";
			item += "{Effect : " + _Effect + "} ";
			item += "{DescriptionLocId : " + _DescriptionLocId + "} ";
			item += "{IconSpriteName : " + _IconSpriteName + "} ";
			return item;
		}
	}

	public sealed class FiendshipPowers :IGoogle2uDB {
		/// <summary>
		/// This is the only member, so its value 0 maps to the only row in Rows.
		/// </summary>
		public enum rowIds{
			LongAllDamage,
			}
		public string[] rowNames = {"LongAllDamage"}
		;
		public List<FiendshipPowersRow> Rows = new List<FiendshipPowersRow>();

		private FiendshipPowers() {
			// The Duration of 30 and the Effect of 2 are stored as text, so the reader has to
			// parse them.
			Rows.Add(new FiendshipPowersRow("LongAllDamage","FALSE","30","2","ID_FIENDSHIP_POWER_DESC_LONGALLDAMAGE","Fiendship_All_Damage"));
		}

		class NestedFiendshipPowers{
			static NestedFiendshipPowers() {}
			internal static readonly FiendshipPowers instance = new FiendshipPowers();
		}

		public static FiendshipPowers Instance {
			get{
				return NestedFiendshipPowers.instance
				;
			}
		}

		/// <summary>
		/// "LongAllDamage" returns Rows[0]; any other name is logged and returns null.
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
	}

}
