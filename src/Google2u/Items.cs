/*
 * Holds a fixed item table built in code. One shared, lazily built instance keeps its rows in the
 * same order as the rowIds enum and the rowNames array. GetGenRow turns a row name into its enum
 * value and uses that number as the list index, and a row then gives one cell by column name
 * through GetStringData.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Google2u
{
	/// <summary>
	/// The items that the player can get, in ItemId order: their names, icons and whether they are artifacts or used up when received.
	/// </summary>
	[System.Serializable]
	public class ItemsRow : IGoogle2uRow{
		public string _NameLocId;
		public string _PluralNameLocId;
		public string _SpriteName;
		public string _IsArtifact;
		public string _IsConsumedOnReceive;
		/// <summary>
		/// The id argument is not stored. Each cell is trimmed, so a null argument throws
		/// NullReferenceException. The flag cells stay the text "FALSE" and are not parsed to bool.
		/// </summary>
		public ItemsRow(string __Id, string __NameLocId, string __PluralNameLocId, string __SpriteName, string __IsArtifact, string __IsConsumedOnReceive){
			_NameLocId = __NameLocId.Trim();
			_PluralNameLocId = __PluralNameLocId.Trim();
			_SpriteName = __SpriteName.Trim();
			_IsArtifact = __IsArtifact.Trim();
			_IsConsumedOnReceive = __IsConsumedOnReceive.Trim();
		}
		/// <summary>
		/// Matches the column name exactly, case included, and an unknown name returns an empty
		/// string.
		/// </summary>
		public string GetStringData(string colID){
			string item = string.Empty;
			switch(colID){
				case "NameLocId":
					item = _NameLocId;
					break;
				case "PluralNameLocId":
					item = _PluralNameLocId;
					break;
				case "SpriteName":
					item = _SpriteName;
					break;
				case "IsArtifact":
					item = _IsArtifact;
					break;
				case "IsConsumedOnReceive":
					item = _IsConsumedOnReceive;
					break;
			}
			return item;
		}
		/// <summary>
		/// Gives each cell as "{Column : value} " in field order, so Gold starts with "{NameLocId :
		/// ID_ITEM_NAME_GOLD} " and the result ends with a space.
		/// </summary>
		public override string ToString() {
			string item = string.Empty;
			item += "{NameLocId : " + _NameLocId + "} ";
			item += "{PluralNameLocId : " + _PluralNameLocId + "} ";
			item += "{SpriteName : " + _SpriteName + "} ";
			item += "{IsArtifact : " + _IsArtifact + "} ";
			item += "{IsConsumedOnReceive : " + _IsConsumedOnReceive + "} ";
			return item;
		}
	}

	public sealed class Items :IGoogle2uDB {
		public enum rowIds{
			Gold,
			Gem,
			Crystal,
			Orbstone,
			BlueMite,
			Bomb,
			Spice,
			}
		public string[] rowNames = {"Gold","Gem","Crystal","Orbstone","BlueMite","Bomb","Spice"}
		;
		/// <summary>
		/// GetGenRow indexes this list by enum value, so rows must stay in rowIds order, Gold at 0
		/// through Spice at 6.
		/// </summary>
		public List<ItemsRow> Rows = new List<ItemsRow>();

		private Items() {
			Rows.Add(new ItemsRow("Gold","ID_ITEM_NAME_GOLD","ID_ITEM_NAME_PLURAL_GOLD","Icon_Gold","FALSE","FALSE"));
			Rows.Add(new ItemsRow("Gem","ID_ITEM_NAME_GEM","ID_ITEM_NAME_PLURAL_GEM","Icon_Gem","FALSE","FALSE"));
			Rows.Add(new ItemsRow("Crystal","ID_ITEM_NAME_CRYSTAL","ID_ITEM_NAME_PLURAL_CRYSTAL","Icon_Crystal","FALSE","FALSE"));
			Rows.Add(new ItemsRow("Orbstone","ID_ITEM_NAME_ORBSTONE","ID_ITEM_NAME_PLURAL_ORBSTONE","Icon_Orbstone","FALSE","FALSE"));
			Rows.Add(new ItemsRow("BlueMite","ID_ITEM_NAME_BLUEMITE","ID_ITEM_NAME_PLURAL_BLUEMITE","Icon_BlueMite","FALSE","FALSE"));
			Rows.Add(new ItemsRow("Bomb","ID_ITEM_NAME_BOMB","ID_ITEM_NAME_PLURAL_BOMB","Icon_Bomb","FALSE","FALSE"));
			Rows.Add(new ItemsRow("Spice","ID_ITEM_NAME_SPICE","ID_ITEM_NAME_PLURAL_SPICE","Icon_Spice","FALSE","FALSE"));
		}

		/// <summary>
		/// The static constructor stops early initialization, so the table is built once, on the
		/// first read of Instance.
		/// </summary>
		class NestedItems{
			static NestedItems() {}
			internal static readonly Items instance = new Items();
		}

		public static Items Instance {
			get{
				return NestedItems.instance
				;
			}
		}

		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow ___Row = null;
			try{
				// Enum.Parse is case-sensitive: "Bomb" gives 5 and so Rows[5]. An unknown name, a
				// null name, or a number past the list such as "9" throws an ArgumentException or
				// a subclass of it, so the error is logged and null is returned.
				___Row = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(System.ArgumentException){
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return ___Row;

		}
	}

}
