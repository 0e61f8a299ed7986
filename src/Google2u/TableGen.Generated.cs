/*
 * Holds fixed game-data tables as in-memory rows whose cells arrive as strings and are converted
 * once, in the row constructors. QuestGoalsRow parses eight integer columns and QuestsRow mixes a
 * bool, integers and trimmed strings. A cell that fails to parse is logged with Debug.LogError and
 * leaves its field at the type default, so construction never stops on bad data. QuestGoals is a
 * single shared table whose constructor adds six rows. Its lookups turn a row name or rowIds value
 * into a list index, which relies on the enum, rowNames and Rows listing the rows in the same
 * order.
 */
using UnityEngine;
using System.Collections.Generic; // required to use Dictionaries

namespace Google2u {
  [System.Serializable]
  public class QuestGoalsRow : IGoogle2uRow {
    public int _EasyMin;
    public int _EasyMax;
    public int _MediumMin;
    public int _MediumMax;
    public int _HardMin;
    public int _HardMax;
    public int _WeeklyMin;
    public int _WeeklyMax;
    static Dictionary<string,int> fieldTable;

    /// <summary>
    /// Each cell goes through int.TryParse. Surrounding whitespace is accepted, so " 5 " gives 5. A
    /// failure, for example "abc" or null, logs the bad text and leaves the field at 0 without
    /// throwing, and the remaining cells are still parsed.
    /// </summary>
    public QuestGoalsRow( string __Id, string __EasyMin, string __EasyMax, string __MediumMin, string __MediumMax, string __HardMin, string __HardMax, string __WeeklyMin, string __WeeklyMax ){
      int parsed_EasyMin ;
      if (  int.TryParse( __EasyMin, out parsed_EasyMin ) ){
        _EasyMin = parsed_EasyMin;
      } else {
        Debug.LogError("Failed To Convert _EasyMin string: " + __EasyMin + " to int");
      }
      int parsed_EasyMax ;
      if (  int.TryParse( __EasyMax, out parsed_EasyMax ) ){
        _EasyMax = parsed_EasyMax;
      } else {
        Debug.LogError("Failed To Convert _EasyMax string: " + __EasyMax + " to int");
      }
      int parsed_MediumMin ;
      if (  int.TryParse( __MediumMin, out parsed_MediumMin ) ){
        _MediumMin = parsed_MediumMin;
      } else {
        Debug.LogError("Failed To Convert _MediumMin string: " + __MediumMin + " to int");
      }
      int parsed_MediumMax ;
      if (  int.TryParse( __MediumMax, out parsed_MediumMax ) ){
        _MediumMax = parsed_MediumMax;
      } else {
        Debug.LogError("Failed To Convert _MediumMax string: " + __MediumMax + " to int");
      }
      int parsed_HardMin ;
      if (  int.TryParse( __HardMin, out parsed_HardMin ) ){
        _HardMin = parsed_HardMin;
      } else {
        Debug.LogError("Failed To Convert _HardMin string: " + __HardMin + " to int");
      }
      int parsed_HardMax ;
      if (  int.TryParse( __HardMax, out parsed_HardMax ) ){
        _HardMax = parsed_HardMax;
      } else {
        Debug.LogError("Failed To Convert _HardMax string: " + __HardMax + " to int");
      }
      int parsed_WeeklyMin ;
      if (  int.TryParse( __WeeklyMin, out parsed_WeeklyMin ) ){
        _WeeklyMin = parsed_WeeklyMin;
      } else {
        Debug.LogError("Failed To Convert _WeeklyMin string: " + __WeeklyMin + " to int");
      }
      int parsed_WeeklyMax ;
      if (  int.TryParse( __WeeklyMax, out parsed_WeeklyMax ) ){
        _WeeklyMax = parsed_WeeklyMax;
      } else {
        Debug.LogError("Failed To Convert _WeeklyMax string: " + __WeeklyMax + " to int");
      }
    }

    /// <summary>
    /// Eight matches the cases 0 to 7 below, one per int column.
    /// </summary>
    public int Length{
			get {
				return 8;
			}
    }

    public string this[int i]{
      get {
        return GetStringDataByIndex(i);
      }
    }

    /// <summary>
    /// Values are formatted back to text with int.ToString. An index outside 0 to 7 returns "", as
    /// with an unknown name in GetStringData.
    /// </summary>
    public string GetStringDataByIndex(int index) {
      string returnValue = string.Empty;
      switch (index) {
        case 0:returnValue = _EasyMin.ToString(); break;
        case 1:returnValue = _EasyMax.ToString(); break;
        case 2:returnValue = _MediumMin.ToString(); break;
        case 3:returnValue = _MediumMax.ToString(); break;
        case 4:returnValue = _HardMin.ToString(); break;
        case 5:returnValue = _HardMax.ToString(); break;
        case 6:returnValue = _WeeklyMin.ToString(); break;
        case 7:returnValue = _WeeklyMax.ToString(); break;
      }
      return returnValue;
    }

    /// <summary>
    /// Exact, case-sensitive column names without the underscore; anything else returns "".
    /// </summary>
    public string GetStringData(string colID) {
			string returnValue = string.Empty;
      switch (colID) {
        case "EasyMin":returnValue = _EasyMin.ToString(); break;
        case "EasyMax":returnValue = _EasyMax.ToString(); break;
        case "MediumMin":returnValue = _MediumMin.ToString(); break;
        case "MediumMax":returnValue = _MediumMax.ToString(); break;
        case "HardMin":returnValue = _HardMin.ToString(); break;
        case "HardMax":returnValue = _HardMax.ToString(); break;
        case "WeeklyMin":returnValue = _WeeklyMin.ToString(); break;
        case "WeeklyMax":returnValue = _WeeklyMax.ToString(); break;
      }
      return returnValue;
    }

    /// <summary>
    /// For QuestGoalMini this yields "{EasyMin : 1} {EasyMax : 1} {MediumMin : 2} " and so on
    /// through "{WeeklyMax : 5} ".
    /// </summary>
    public override string ToString() {
      string returnValue = string.Empty;
      returnValue += "{EasyMin : " + _EasyMin.ToString() + "} ";
      returnValue += "{EasyMax : " + _EasyMax.ToString() + "} ";
      returnValue += "{MediumMin : " + _MediumMin.ToString() + "} ";
      returnValue += "{MediumMax : " + _MediumMax.ToString() + "} ";
      returnValue += "{HardMin : " + _HardMin.ToString() + "} ";
      returnValue += "{HardMax : " + _HardMax.ToString() + "} ";
      returnValue += "{WeeklyMin : " + _WeeklyMin.ToString() + "} ";
      returnValue += "{WeeklyMax : " + _WeeklyMax.ToString() + "} ";
      return returnValue;
    }
  }

  /// <summary>
  /// The six rowIds values 0 to 5 are the positions of the rows added in the constructor; inserting
  /// a row anywhere but the end shifts every later index.
  /// </summary>
  public sealed class QuestGoals : IGoogle2uDB {
    public enum rowIds {
      QuestGoalMini,
      QuestGoalTiny,
      QuestGoalSmallish,
      QuestGoalSmall,
      QuestGoalMid,
      QuestGoalBig,
    }
    /// <summary>
    /// These names repeat the enum names in the same order, so rowNames[i] names Rows[i].
    /// </summary>
    public string[] rowNames = { "QuestGoalMini", "QuestGoalTiny", "QuestGoalSmallish", "QuestGoalSmall", "QuestGoalMid", "QuestGoalBig" };
    public List<QuestGoalsRow> Rows = new List<QuestGoalsRow>();
    private QuestGoals() {
      // Cells are given in column order, so QuestGoalMini reads EasyMin 1, EasyMax 1, MediumMin 2,
      // MediumMax 2, HardMin 3, HardMax 3, WeeklyMin 3, WeeklyMax 5.
      Rows.Add(new QuestGoalsRow("QuestGoalMini","1", "1", "2", "2", "3", "3", "3", "5"));
      Rows.Add(new QuestGoalsRow("QuestGoalTiny","1", "1", "2", "3", "4", "5", "15", "20"));
      Rows.Add(new QuestGoalsRow("QuestGoalSmallish","2", "4", "5", "8", "10", "15", "20", "30"));
      Rows.Add(new QuestGoalsRow("QuestGoalSmall","4", "8", "10", "25", "35", "50", "80", "150"));
      Rows.Add(new QuestGoalsRow("QuestGoalMid","25", "50", "100", "200", "200", "300", "500", "1500"));
      Rows.Add(new QuestGoalsRow("QuestGoalBig","100", "300", "400", "700", "700", "1000", "1500", "4000"));
    }

    /// <summary>
    /// Every caller gets the one table built by NestedQuestGoals, so changes made to Rows are seen
    /// everywhere.
    /// </summary>
    public static QuestGoals Instance{
      get {
        return NestedQuestGoals.instance;
      }
    }

    /// <summary>
    /// The runtime runs this static initializer once, which calls the private constructor and fills
    /// all six rows.
    /// </summary>
    class NestedQuestGoals{
      static internal readonly QuestGoals instance = new QuestGoals();
    }

    /// <summary>
    /// "QuestGoalSmall" parses to 3 and returns Rows[3]. Null, unknown names and numeric strings
    /// past the end of Rows all raise ArgumentException or a subclass of it. These are logged, and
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
    /// The enum value is cast to int and used straight as the Rows index, for example QuestGoalBig
    /// is 5.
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
    /// Same index path as the enum form of GetGenRow, typed as QuestGoalsRow so the int fields can
    /// be read directly.
    /// </summary>
    public QuestGoalsRow GetRow(rowIds in_RowID) {
      QuestGoalsRow row = null;

      try{
        row = Rows[(int)in_RowID];
      }catch(System.Collections.Generic.KeyNotFoundException e){
        Debug.LogError( in_RowID + " not found: " + e.Message );
      }
      return row;
    }

    /// <summary>
    /// Same name-to-index path as the string form of GetGenRow; returns null after logging when the
    /// name does not parse.
    /// </summary>
    public QuestGoalsRow GetRow(string in_RowString) {
       QuestGoalsRow row = null;
      try{
        row = Rows[(int)System.Enum.Parse(typeof(rowIds),in_RowString)];
      }catch(System.ArgumentException ){
        Debug.LogError( in_RowString + " is not a member of the rowIds enumeration.");
      }
      return row;
    }
  }

  [System.Serializable]
  public class QuestsRow : IGoogle2uRow {
    public bool _IsChained;
    public int _ChainOrder;
    public string _Type;
    public string _Target;
    public int _TargetValue;
    public string _RewardGachaPrizeId;
    public string _DescLocId;
    public string _SpriteName;
    static Dictionary<string,int> fieldTable;

    /// <summary>
    /// bool.TryParse accepts "True" or "False" in any case, so "1" or "yes" logs an error and
    /// leaves _IsChained false. Failed int cells stay 0. The converted cells tolerate null through
    /// TryParse, but Trim on the five string cells throws if any of them is null.
    /// </summary>
    public QuestsRow( string __Id, string __IsChained, string __ChainOrder, string __Type, string __Target, string __TargetValue, string __RewardGachaPrizeId, string __DescLocId, string __SpriteName ){
      bool parsed_IsChained ;
      if (  bool.TryParse( __IsChained, out parsed_IsChained ) ){
        _IsChained = parsed_IsChained;
      } else {
        Debug.LogError("Failed To Convert _IsChained string: " + __IsChained + " to bool");
      }
      int parsed_ChainOrder ;
      if (  int.TryParse( __ChainOrder, out parsed_ChainOrder ) ){
        _ChainOrder = parsed_ChainOrder;
      } else {
        Debug.LogError("Failed To Convert _ChainOrder string: " + __ChainOrder + " to int");
      }
      _Type = __Type.Trim();
      _Target = __Target.Trim();
      int parsed_TargetValue ;
      if (  int.TryParse( __TargetValue, out parsed_TargetValue ) ){
        _TargetValue = parsed_TargetValue;
      } else {
        Debug.LogError("Failed To Convert _TargetValue string: " + __TargetValue + " to int");
      }
      _RewardGachaPrizeId = __RewardGachaPrizeId.Trim();
      _DescLocId = __DescLocId.Trim();
      _SpriteName = __SpriteName.Trim();
    }

    /// <summary>
    /// Eight columns, matching cases 0 to 7 in GetStringDataByIndex.
    /// </summary>
    public int Length{
			get {
				return 8;
			}
    }

    public string this[int i]{
      get {
        return GetStringDataByIndex(i);
      }
    }

    /// <summary>
    /// The index order here follows the constructor's parameter order. A bool comes back as "True"
    /// or "False", and an index outside 0 to 7 gives "".
    /// </summary>
    public string GetStringDataByIndex(int index) {
      string returnValue = string.Empty;
      switch (index) {
        case 0:returnValue = _IsChained.ToString(); break;
        case 1:returnValue = _ChainOrder.ToString(); break;
        case 2:returnValue = _Type.ToString(); break;
        case 3:returnValue = _Target.ToString(); break;
        case 4:returnValue = _TargetValue.ToString(); break;
        case 5:returnValue = _RewardGachaPrizeId.ToString(); break;
        case 6:returnValue = _DescLocId.ToString(); break;
        case 7:returnValue = _SpriteName.ToString(); break;
      }
      return returnValue;
    }

    /// <summary>
    /// Case-sensitive names without the underscore; an unknown name gives "", which looks the same
    /// as an empty text cell.
    /// </summary>
    public string GetStringData(string colID) {
			string returnValue = string.Empty;
      switch (colID) {
        case "IsChained":returnValue = _IsChained.ToString(); break;
        case "ChainOrder":returnValue = _ChainOrder.ToString(); break;
        case "Type":returnValue = _Type.ToString(); break;
        case "Target":returnValue = _Target.ToString(); break;
        case "TargetValue":returnValue = _TargetValue.ToString(); break;
        case "RewardGachaPrizeId":returnValue = _RewardGachaPrizeId.ToString(); break;
        case "DescLocId":returnValue = _DescLocId.ToString(); break;
        case "SpriteName":returnValue = _SpriteName.ToString(); break;
      }
      return returnValue;
    }

    /// <summary>
    /// Builds "{IsChained : False} {ChainOrder : 0} ..." in column order, each entry followed by a
    /// space.
    /// </summary>
    public override string ToString() {
      string returnValue = string.Empty;
      returnValue += "{IsChained : " + _IsChained.ToString() + "} ";
      returnValue += "{ChainOrder : " + _ChainOrder.ToString() + "} ";
      returnValue += "{Type : " + _Type.ToString() + "} ";
      returnValue += "{Target : " + _Target.ToString() + "} ";
      returnValue += "{TargetValue : " + _TargetValue.ToString() + "} ";
      returnValue += "{RewardGachaPrizeId : " + _RewardGachaPrizeId.ToString() + "} ";
      returnValue += "{DescLocId : " + _DescLocId.ToString() + "} ";
      returnValue += "{SpriteName : " + _SpriteName.ToString() + "} ";
      return returnValue;
    }
  }
}
