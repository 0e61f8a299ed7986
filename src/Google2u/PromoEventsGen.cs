/*
 * Holds one fixed promotion table as rows of text cells, built once in memory and looked up by row
 * name or enum value. Each PromoEventsRow keeps its eleven columns as trimmed strings and serves
 * them by position, by column name or as one debug string. PromoEvents is a single shared instance
 * whose constructor fills Rows. The rowIds enum, rowNames and Rows must list the rows in the same
 * order, because a row's enum value is used directly as its list index.
 */
using UnityEngine;
using System.Collections.Generic; // required to use Dictionaries

namespace Google2u {
  [System.Serializable]
  public class PromoEventsRow : IGoogle2uRow {
    public string _Type;
    public string _HeaderLocId;
    public string _DescLocId;
    public string _PriceMultiplier;
    public string _ButtonLocId;
    public string _SpriteName;
    public string _StartDateUtc;
    public string _StartTimeUtc;
    public string _EndDateUtc;
    public string _EndTimeUtc;
    public string _TargetShopSection;
    static Dictionary<string,int> fieldTable;

    /// <summary>
    /// Arguments arrive in column order and are matched by position. Trim is called on each one, so
    /// a null argument throws NullReferenceException instead of storing null.
    /// </summary>
    public PromoEventsRow( string __Id, string __Type, string __HeaderLocId, string __DescLocId, string __PriceMultiplier, string __ButtonLocId, string __SpriteName, string __StartDateUtc, string __StartTimeUtc, string __EndDateUtc, string __EndTimeUtc, string __TargetShopSection ){
      _Type = __Type.Trim();
      _HeaderLocId = __HeaderLocId.Trim();
      _DescLocId = __DescLocId.Trim();
      _PriceMultiplier = __PriceMultiplier.Trim();
      _ButtonLocId = __ButtonLocId.Trim();
      _SpriteName = __SpriteName.Trim();
      _StartDateUtc = __StartDateUtc.Trim();
      _StartTimeUtc = __StartTimeUtc.Trim();
      _EndDateUtc = __EndDateUtc.Trim();
      _EndTimeUtc = __EndTimeUtc.Trim();
      _TargetShopSection = __TargetShopSection.Trim();
    }

    /// <summary>
    /// The 11 here matches the cases 0 to 10 in GetStringDataByIndex, so a loop from 0 to Length -
    /// 1 through the indexer visits every column once.
    /// </summary>
    public int Length{
			get {
				return 11;
			}
    }

    public string this[int i]{
      get {
        return GetStringDataByIndex(i);
      }
    }

    /// <summary>
    /// An index outside 0 to 10 matches no case and returns an empty string instead of throwing;
    /// for example, 11 gives "".
    /// </summary>
    public string GetStringDataByIndex(int index) {
      string returnValue = string.Empty;
      switch (index) {
        case 0:returnValue = _Type.ToString(); break;
        case 1:returnValue = _HeaderLocId.ToString(); break;
        case 2:returnValue = _DescLocId.ToString(); break;
        case 3:returnValue = _PriceMultiplier.ToString(); break;
        case 4:returnValue = _ButtonLocId.ToString(); break;
        case 5:returnValue = _SpriteName.ToString(); break;
        case 6:returnValue = _StartDateUtc.ToString(); break;
        case 7:returnValue = _StartTimeUtc.ToString(); break;
        case 8:returnValue = _EndDateUtc.ToString(); break;
        case 9:returnValue = _EndTimeUtc.ToString(); break;
        case 10:returnValue = _TargetShopSection.ToString(); break;
      }
      return returnValue;
    }

    /// <summary>
    /// Matching is exact and case-sensitive against the column name without its underscore. "type"
    /// or any unknown name returns "", which looks the same as a cell that is really empty, such as
    /// TargetShopSection in the NullPromo row.
    /// </summary>
    public string GetStringData(string colID) {
			string returnValue = string.Empty;
      switch (colID) {
        case "Type":returnValue = _Type.ToString(); break;
        case "HeaderLocId":returnValue = _HeaderLocId.ToString(); break;
        case "DescLocId":returnValue = _DescLocId.ToString(); break;
        case "PriceMultiplier":returnValue = _PriceMultiplier.ToString(); break;
        case "ButtonLocId":returnValue = _ButtonLocId.ToString(); break;
        case "SpriteName":returnValue = _SpriteName.ToString(); break;
        case "StartDateUtc":returnValue = _StartDateUtc.ToString(); break;
        case "StartTimeUtc":returnValue = _StartTimeUtc.ToString(); break;
        case "EndDateUtc":returnValue = _EndDateUtc.ToString(); break;
        case "EndTimeUtc":returnValue = _EndTimeUtc.ToString(); break;
        case "TargetShopSection":returnValue = _TargetShopSection.ToString(); break;
      }
      return returnValue;
    }

    /// <summary>
    /// Each column becomes "{Name : value} " in index order, trailing space included; the NullPromo
    /// row starts "{Type : None} {HeaderLocId : ID_AWESOME} ".
    /// </summary>
    public override string ToString() {
      string returnValue = string.Empty;
      returnValue += "{Type : " + _Type.ToString() + "} ";
      returnValue += "{HeaderLocId : " + _HeaderLocId.ToString() + "} ";
      returnValue += "{DescLocId : " + _DescLocId.ToString() + "} ";
      returnValue += "{PriceMultiplier : " + _PriceMultiplier.ToString() + "} ";
      returnValue += "{ButtonLocId : " + _ButtonLocId.ToString() + "} ";
      returnValue += "{SpriteName : " + _SpriteName.ToString() + "} ";
      returnValue += "{StartDateUtc : " + _StartDateUtc.ToString() + "} ";
      returnValue += "{StartTimeUtc : " + _StartTimeUtc.ToString() + "} ";
      returnValue += "{EndDateUtc : " + _EndDateUtc.ToString() + "} ";
      returnValue += "{EndTimeUtc : " + _EndTimeUtc.ToString() + "} ";
      returnValue += "{TargetShopSection : " + _TargetShopSection.ToString() + "} ";
      return returnValue;
    }
  }

  /// <summary>
  /// rowIds, rowNames and Rows are parallel lists. Adding a row means appending it at the same
  /// position in all three, or lookups return the wrong row.
  /// </summary>
  public sealed class PromoEvents : IGoogle2uDB {
    public enum rowIds {
      NullPromo,
    }
    public string[] rowNames = { "NullPromo" };
    public List<PromoEventsRow> Rows = new List<PromoEventsRow>();
    /// <summary>
    /// The constructor is private, so the only instance is the one made by NestedPromoEvents.
    /// </summary>
    private PromoEvents() {
      // Its start and end share the date 1970-11-01 and lie one second apart, from 0:00:00 to
      // 0:00:01.
      Rows.Add(new PromoEventsRow("NullPromo","None", "ID_AWESOME", "ID_AWESOME", "1", "ID_AWESOME", "gem_pack_3", "1970-11-01", "0:00:00", "1970-11-01", "0:00:01", string.Empty));
    }

    public static PromoEvents Instance{
      get {
        return NestedPromoEvents.instance;
      }
    }

    /// <summary>
    /// The runtime initializes this nested class's static field once, which creates the single
    /// PromoEvents instance returned by Instance.
    /// </summary>
    class NestedPromoEvents{
      static internal readonly PromoEvents instance = new PromoEvents();
    }

    /// <summary>
    /// Enum.Parse turns the name into its enum value, and that value is the list index, so
    /// "NullPromo" gives 0 and Rows[0]. Null, unknown names and numeric strings past the end of
    /// Rows all raise exceptions that derive from ArgumentException. Each of these is logged, and
    /// the method returns null.
    /// </summary>
    public IGoogle2uRow GetGenRow(string in_RowString) {
      IGoogle2uRow row = null;
      try{
        row = Rows[(int)System.Enum.Parse(typeof(rowIds),in_RowString)];
      }catch(System.ArgumentException ){
        Debug.LogError( in_RowString + " is not a member of the rowIds enumeration.");
      }

      return row;
    }

    /// <summary>
    /// The enum's integer value is used directly as the index into Rows.
    /// </summary>
    public IGoogle2uRow GetGenRow(rowIds in_RowID) {
      IGoogle2uRow row = null;

      try{
        row = Rows[(int)in_RowID];
      }catch(System.Collections.Generic.KeyNotFoundException e){
        Debug.LogError( in_RowID + " not found: " + e.Message );
      }
      return row;
    }

    /// <summary>
    /// Same lookup as the enum form of GetGenRow, but it returns the concrete row type so callers
    /// can read the fields.
    /// </summary>
    public PromoEventsRow GetRow(rowIds in_RowID) {
      PromoEventsRow row = null;

      try{
        row = Rows[(int)in_RowID];
      }catch(System.Collections.Generic.KeyNotFoundException e){
        Debug.LogError( in_RowID + " not found: " + e.Message );
      }
      return row;
    }

    /// <summary>
    /// Same name-to-index path as the string form of GetGenRow, returning the concrete row type, or
    /// null after logging.
    /// </summary>
    public PromoEventsRow GetRow(string in_RowString) {
       PromoEventsRow row = null;
      try{
        row = Rows[(int)System.Enum.Parse(typeof(rowIds),in_RowString)];
      }catch(System.ArgumentException ){
        Debug.LogError( in_RowString + " is not a member of the rowIds enumeration.");
      }
      return row;
    }
  }
}
