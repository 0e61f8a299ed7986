/*
 * Holds a fixed table of per-event power settings, built once from string literals and read
 * through one shared instance. Each row constructor trims its text columns, parses three float
 * columns and one int column, and logs through the Unity console on a failed parse. Lookups by
 * rowIds member or by its name become a list index, so the order of the Add calls must match the
 * enum. Rows give their columns back as strings by index or by column name through the row
 * interface.
 */
namespace Google2u
{
using System;
using System.Collections.Generic;
using System.Globalization;
/// <summary>
/// One row of power settings, with 11 stored columns held as public fields and also readable as
/// strings.
/// </summary>
[Serializable]
public class EventArkPowersRow : IGoogle2uRow
{
	/// <summary>
	/// The seven text columns are trimmed copies of their inputs; UnlockCost, the first parsed
	/// column, stays 0 when its text does not parse.
	/// </summary>
	public string _BaseArkPowerId;	public string _EventType;	public string _PowerColor;	public string _Ability;	public string _SpriteName;	public string _NameLocId;	public string _ActivationLocId;	public float _UnlockCost; 
	public float _UpgradeCost; 
	public float _UpgradeCostMultiplier; 
	/// <summary>
	/// An integer column, parsed without a culture or style argument, unlike the float columns.
	/// </summary>
	public int _MaxUpgradeLevel; 
	/// <summary>
	/// The leading ID argument is not stored; the row's identity comes only from its list position.
	/// Trim on a null text argument throws a NullReferenceException.
	/// </summary>
	public    EventArkPowersRow( string __Id ,string __BaseArkPowerId ,string __EventType ,string __PowerColor ,string __Ability ,string __SpriteName ,string __NameLocId ,string __ActivationLocId ,string __UnlockCost ,string __UpgradeCost ,string __UpgradeCostMultiplier ,string __MaxUpgradeLevel 
	)
	{
	this._BaseArkPowerId = __BaseArkPowerId.Trim(); 
 this._EventType = __EventType.Trim(); 
 this._PowerColor = __PowerColor.Trim(); 
 this._Ability = __Ability.Trim(); 
 this._SpriteName = __SpriteName.Trim(); 
 this._NameLocId = __NameLocId.Trim(); 
 this._ActivationLocId = __ActivationLocId.Trim(); 

		float temp_UnlockCost = (float)0;
		// NumberStyles.Float accepts exponent notation, so "6.00E+05" becomes 600000 and
		// "7.00E+09" becomes 7e9, a float close to but not exactly that integer because of float
		// precision.
		if( float.TryParse( __UnlockCost, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp_UnlockCost ) )
		{
			_UnlockCost = temp_UnlockCost;
		}
		else
		{
			UnityEngine.Debug.LogError( "Failed To Convert _UnlockCost string: " + __UnlockCost + " to float");		}


		// The cost columns use the same invariant-culture parse, so "50000" gives 50000 on any
		// locale.
		float temp_UpgradeCost = (float)0;
		if( float.TryParse( __UpgradeCost, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp_UpgradeCost ) )
		{
			_UpgradeCost = temp_UpgradeCost;
		}
		else
		{
			UnityEngine.Debug.LogError( "Failed To Convert _UpgradeCost string: " + __UpgradeCost + " to float");		}


		float temp_UpgradeCostMultiplier = (float)0;
		if( float.TryParse( __UpgradeCostMultiplier, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp_UpgradeCostMultiplier ) )
		{
			_UpgradeCostMultiplier = temp_UpgradeCostMultiplier;
		}
		else
		{
			UnityEngine.Debug.LogError( "Failed To Convert _UpgradeCostMultiplier string: " + __UpgradeCostMultiplier + " to float");		}


		// int.TryParse here uses the current culture and default integer style, so "1" gives 1 but
		// "1.0", "1e3" or "1,000" fail and leave the field at 0.
		int temp_MaxUpgradeLevel = (int)0;
		if( int.TryParse( __MaxUpgradeLevel, out temp_MaxUpgradeLevel ) )
		{
			_MaxUpgradeLevel = temp_MaxUpgradeLevel;
		}
		else
		{
			// A failed parse is only logged; the row is still created with MaxUpgradeLevel 0.
			UnityEngine.Debug.LogError( "Failed To Convert _MaxUpgradeLevel string: " + __MaxUpgradeLevel + " to int");		}
 	}
	
	static private Dictionary< string, int > propertyDictionary;
	

	/// <summary>
	/// Returns 11, the count of stored columns, matching indexes 0 to 10 in GetStringDataByIndex.
	/// </summary>
	public int Length
	{
		get
		{
			return 11;
		}
	}

	/// <summary>
	/// Read-only string access to a column by position, passed to GetStringDataByIndex.
	/// </summary>
	public string this[int i]
	{
		get
		{
			return GetStringDataByIndex( i );
		}
	}
	
	/// <summary>
	/// Maps indexes 0 to 10 to columns in declaration order; any other index returns an empty
	/// string.
	/// </summary>
	public string GetStringDataByIndex( int index )
	{
		string _Res = string.Empty;
		switch( index )
		{
		case 0:
			_Res = _BaseArkPowerId.ToString();
			break;
		case 1:
			_Res = _EventType.ToString();
			break;
		case 2:
			_Res = _PowerColor.ToString();
			break;
		case 3:
			_Res = _Ability.ToString();
			break;
		case 4:
			_Res = _SpriteName.ToString();
			break;
		case 5:
			_Res = _NameLocId.ToString();
			break;
		case 6:
			_Res = _ActivationLocId.ToString();
			break;
		case 7:
			// Float columns are rendered with their default ToString, so a cost such as 600000 may
			// come back in exponent form or in the current culture's format, not as the literal
			// given to the constructor.
			_Res = _UnlockCost.ToString();
			break;
		case 8:
			_Res = _UpgradeCost.ToString();
			break;
		case 9:
			_Res = _UpgradeCostMultiplier.ToString();
			break;
		case 10:
			_Res = _MaxUpgradeLevel.ToString();
			break;
		}
		return _Res;
	}

	/// <summary>
	/// Matches the column name without its underscore, case-sensitive, for example "UpgradeCost";
	/// unknown names return an empty string.
	/// </summary>
	public string GetStringData(string colID)
	{
		string _Res = string.Empty;
		switch( colID )
		{

		case "BaseArkPowerId":
			_Res = _BaseArkPowerId.ToString();
			break;
		case "EventType":
			_Res = _EventType.ToString();
			break;
		case "PowerColor":
			_Res = _PowerColor.ToString();
			break;
		case "Ability":
			_Res = _Ability.ToString();
			break;
		case "SpriteName":
			_Res = _SpriteName.ToString();
			break;
		case "NameLocId":
			_Res = _NameLocId.ToString();
			break;
		case "ActivationLocId":
			_Res = _ActivationLocId.ToString();
			break;
		case "UnlockCost":
			_Res = _UnlockCost.ToString();
			break;
		case "UpgradeCost":
			_Res = _UpgradeCost.ToString();
			break;
		case "UpgradeCostMultiplier":
			_Res = _UpgradeCostMultiplier.ToString();
			break;
		case "MaxUpgradeLevel":
			_Res = _MaxUpgradeLevel.ToString();
			break;
		}
		return _Res;

	}

	/// <summary>
	/// Joins every stored column as "{Name : value} " pairs in index order for debug output.
	/// </summary>
	public override string ToString()
	{
		string _Res = string.Empty;
		
		_Res +=  "{BaseArkPowerId : " + _BaseArkPowerId.ToString() + "} ";
		_Res +=  "{EventType : " + _EventType.ToString() + "} ";
		_Res +=  "{PowerColor : " + _PowerColor.ToString() + "} ";
		_Res +=  "{Ability : " + _Ability.ToString() + "} ";
		_Res +=  "{SpriteName : " + _SpriteName.ToString() + "} ";
		_Res +=  "{NameLocId : " + _NameLocId.ToString() + "} ";
		_Res +=  "{ActivationLocId : " + _ActivationLocId.ToString() + "} ";
		_Res +=  "{UnlockCost : " + _UnlockCost.ToString() + "} ";
		_Res +=  "{UpgradeCost : " + _UpgradeCost.ToString() + "} ";
		_Res +=  "{UpgradeCostMultiplier : " + _UpgradeCostMultiplier.ToString() + "} ";
		_Res +=  "{MaxUpgradeLevel : " + _MaxUpgradeLevel.ToString() + "} ";
		return _Res;
	}
}

// This class implements the IGoogle2uDB interface, and is the datasource for your game to read from.
public sealed class EventArkPowers : IGoogle2uDB
{	
	#region enums
	// This is an automatically generated enumeration which contains 
	// the unique IDs of all the rows in the spreadsheet.
	public enum rowIds
	{
		/// <summary>
		/// Members take values 0 to 9 in declaration order, and lookups use that value as the Rows
		/// index, so this order must match the Add calls.
		/// </summary>
		Override1,
		Override2,
		Override3,
		Override4,
		Override5,
		Override6,
		Override7,
		Override8,
		Override9,
		Override10}
	;
	#endregion
	
	#region IGoogle2uDB_Implemenation
	// This is an automatically generated collection of the unique IDs of all the rows in the spreadsheet,
	// in the same order that they came in.
	// Generally, you should use the enums as they're strongly typed, but this is a handy way to loop through everything.
	public string[] rowNames = {"Override1","Override2","Override3","Override4","Override5","Override6","Override7","Override8","Override9","Override10"};
	 	
	// This is an automatically generated collection of all the rows in the spreadsheet, indexed with the enum above.
	public List< EventArkPowersRow > Rows = new List<EventArkPowersRow>();
	
	/// <summary>
	/// Private so the rows are built only once, through Instance. Rows are added in the same order
	/// as the rowIds members.
	/// </summary>
	private EventArkPowers()
	{

		// Traced through the constructor: "0" gives an UnlockCost of 0, "6.00E+05" gives an
		// UpgradeCost of 600000, "50000" gives the multiplier and "1" gives a MaxUpgradeLevel of
		// 1.
		Rows.Add( new EventArkPowersRow ( "Override1" , "Green_AutoTapBoost" , "SlugsInSpace" , "Green" , "AutoTapBoost" , "Icon_Power_Tapster" , "ID_COLOR_POWER_NAME_GREEN" , "ID_COLOR_POWER_SUBTITLE_GREEN" , "0" , "6.00E+05" , "50000" , "1" ) );
		Rows.Add( new EventArkPowersRow ( "Override2" , "Purple_Fireball" , "SlugsInSpace" , "Purple" , "Fireball" , "Icon_Power_Fireball" , "ID_COLOR_POWER_NAME_PURPLE" , "ID_COLOR_POWER_SUBTITLE_PURPLE" , "0" , "2.20E+06" , "50000" , "1" ) );
		Rows.Add( new EventArkPowersRow ( "Override3" , "Yellow_Tap2Mite" , "SlugsInSpace" , "Yellow" , "Tap2Mite" , "Icon_Power_Mites" , "ID_COLOR_POWER_NAME_YELLOW" , "ID_COLOR_POWER_SUBTITLE_YELLOW" , "0" , "4.00E+07" , "50000" , "1" ) );
		Rows.Add( new EventArkPowersRow ( "Override4" , "Red_Slugmageddon" , "SlugsInSpace" , "Red" , "Slugmageddon" , "Icon_Power_Blast" , "ID_COLOR_POWER_NAME_RED" , "ID_COLOR_POWER_SUBTITLE_RED" , "0" , "5.00E+08" , "50000" , "1" ) );
		Rows.Add( new EventArkPowersRow ( "Override5" , "Blue_Thunder" , "SlugsInSpace" , "Blue" , "Thunder" , "Icon_Power_Damage_Boost" , "ID_COLOR_POWER_NAME_BLUE" , "ID_COLOR_POWER_SUBTITLE_BLUE" , "0" , "7.00E+09" , "50000" , "1" ) );
		// The next five rows repeat the first five power IDs under a second event type, so a power
		// ID alone does not single out a row.
		Rows.Add( new EventArkPowersRow ( "Override6" , "Green_AutoTapBoost" , "TheHillsHaveIce" , "Green" , "AutoTapBoost" , "Icon_Power_Tapster" , "ID_COLOR_POWER_NAME_GREEN" , "ID_COLOR_POWER_SUBTITLE_GREEN" , "0" , "6.00E+05" , "50000" , "1" ) );
		Rows.Add( new EventArkPowersRow ( "Override7" , "Purple_Fireball" , "TheHillsHaveIce" , "Purple" , "Fireball" , "Icon_Power_Fireball" , "ID_COLOR_POWER_NAME_PURPLE" , "ID_COLOR_POWER_SUBTITLE_PURPLE" , "0" , "2.20E+06" , "50000" , "1" ) );
		Rows.Add( new EventArkPowersRow ( "Override8" , "Yellow_Tap2Mite" , "TheHillsHaveIce" , "Yellow" , "Tap2Mite" , "Icon_Power_Mites" , "ID_COLOR_POWER_NAME_YELLOW" , "ID_COLOR_POWER_SUBTITLE_YELLOW" , "0" , "4.00E+07" , "50000" , "1" ) );
		Rows.Add( new EventArkPowersRow ( "Override9" , "Red_Slugmageddon" , "TheHillsHaveIce" , "Red" , "Slugmageddon" , "Icon_Power_Blast" , "ID_COLOR_POWER_NAME_RED" , "ID_COLOR_POWER_SUBTITLE_RED" , "0" , "5.00E+08" , "50000" , "1" ) );
		Rows.Add( new EventArkPowersRow ( "Override10" , "Blue_Thunder" , "TheHillsHaveIce" , "Blue" , "Thunder" , "Icon_Power_Damage_Boost" , "ID_COLOR_POWER_NAME_BLUE" , "ID_COLOR_POWER_SUBTITLE_BLUE" , "0" , "7.00E+09" , "50000" , "1" ) );

	}
	
	/// <summary>
	/// Shared instance; the first access builds all ten rows.
	/// </summary>
	public static EventArkPowers Instance
	{
		get { return NestedEventArkPowers.instance; }
	}
    private class NestedEventArkPowers
    {
        /// <summary>
        /// The empty static constructor keeps the runtime from running the field initializer before
        /// Instance is first read.
        /// </summary>
        static NestedEventArkPowers()
		{
		
		}
		
        internal static readonly EventArkPowers instance = new EventArkPowers();
    }

	/// <summary>
	/// The name goes through a case-sensitive Enum.Parse, for example "Override3" gives 2 and so
	/// Rows[2]; an unknown name is logged and null is returned.
	/// </summary>
	public IGoogle2uRow GetGenRow( string in_RowString )
	{
		IGoogle2uRow _Res = null;
		try
		{
			_Res = Rows[ (int)Enum.Parse( typeof(rowIds), in_RowString) ];
		}
		catch (System.ArgumentException e)
		{
			UnityEngine.Debug.LogError( in_RowString + " is not a member of the rowIds enumeration.");
		}
		return _Res;
	}
	
	/// <summary>
	/// Casts the enum member straight to a list index.
	/// </summary>
	public IGoogle2uRow GetGenRow( rowIds in_RowID )
	{
		IGoogle2uRow _Res = null;
		try
		{
			_Res = Rows[ (int)in_RowID ];
		}
		catch (System.Collections.Generic.KeyNotFoundException e)
		{
			UnityEngine.Debug.LogError( in_RowID + " not found: " + e.Message );
		}
		return _Res;
	}

	
	/// <summary>
	/// Typed version of the enum lookup, returning the concrete row class.
	/// </summary>
	public EventArkPowersRow GetRow( rowIds in_RowID )
	{
		EventArkPowersRow _Res = null;
		try
		{
			_Res = Rows[ (int)in_RowID ];
		}
		catch (System.Collections.Generic.KeyNotFoundException e)
		{
			UnityEngine.Debug.LogError( in_RowID + " not found: " + e.Message );
		}
		return _Res;
	}
	
	/// <summary>
	/// Typed version of the name lookup; an unknown name is logged and gives null, so callers
	/// should check the result.
	/// </summary>
	public EventArkPowersRow GetRow( string in_RowString )
	{
		EventArkPowersRow _Res = null;
		try
		{
			_Res = Rows[ (int)Enum.Parse( typeof(rowIds), in_RowString) ];
		}
		catch (System.ArgumentException e)
		{
			UnityEngine.Debug.LogError( in_RowString + " is not a member of the rowIds enumeration.");
		}
		return _Res;
	}
	
	#endregion
	
}
}
