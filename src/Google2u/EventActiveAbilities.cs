/*
 * Holds a fixed table of per-event active ability settings as rows of typed values, built once
 * from string literals and read through a single shared instance. Each row constructor trims text
 * columns and parses numeric and boolean columns, logging through the Unity console when a value
 * does not parse. Lookups work by position: a row's place in Rows must match the numeric value of
 * its rowIds member, because both the enum and string lookups turn the ID into a list index. Rows
 * can also be read back as strings, by column index or by column name, through the row interface.
 */
namespace Google2u
{
using System;
using System.Collections.Generic;
using System.Globalization;
/// <summary>
/// One row of ability settings. Each of the 21 stored columns is held as a public field, and the
/// same columns are exposed as strings through the index, the column-name lookup and ToString.
/// </summary>
[Serializable]
public class EventActiveAbilitiesRow : IGoogle2uRow
{
	/// <summary>
	/// Text columns keep the trimmed input as given; the float column beside them is parsed in the
	/// constructor.
	/// </summary>
	public string _BaseAbilityId;	public string _EventType;	public string _EffectedParameter;	public float _AdditiveEffect; 
	/// <summary>
	/// Like the other parsed numeric fields, this stays 0 when its input text does not parse,
	/// because the field is only assigned on success.
	/// </summary>
	public float _EffectPerExtraAbilityLevel; 
	public float _ExtraAbilityParam; 
	/// <summary>
	/// The four text columns here are kept as trimmed strings and are not checked against anything.
	/// </summary>
	public string _DescLocId;	public string _ShortDescLocId;	public string _EffectDescLocId;	public string _LongDescLocId;	public bool _IsAdditive; 
	/// <summary>
	/// The boolean fields here stay false when their input does not parse, since a failed TryParse
	/// leaves the field unassigned.
	/// </summary>
	public bool _CanDurationChange; 
	public bool _HasPreActivation; 
	public bool _IsEffectOnDuration; 
	/// <summary>
	/// Duration, Cooldown and CooldownMin are parsed as floats with the invariant culture, so "0.5"
	/// always means one half whatever the device locale.
	/// </summary>
	public float _Duration; 
	public float _Cooldown; 
	public float _CooldownMin; 
	/// <summary>
	/// These four columns hold numeric-looking text such as "30" or "0.6" but are stored as trimmed
	/// strings, not parsed, so callers must convert them.
	/// </summary>
	public string _CooldownChunkSecs;	public string _ShortcutPricePerChunk;	public string _FullCooldownShortcutPrice;	public string _MinCooldownShortcutPrice;
	/// <summary>
	/// The first argument is the row's ID and is not stored; the row is found later only by its
	/// position in the list. Each text argument is trimmed with Trim, so a null argument throws a
	/// NullReferenceException before the row is built.
	/// </summary>
	public    EventActiveAbilitiesRow( string __Attribute_Id ,string __BaseAbilityId ,string __EventType ,string __EffectedParameter ,string __AdditiveEffect ,string __EffectPerExtraAbilityLevel ,string __ExtraAbilityParam ,string __DescLocId ,string __ShortDescLocId ,string __EffectDescLocId ,string __LongDescLocId ,string __IsAdditive ,string __CanDurationChange ,string __HasPreActivation ,string __IsEffectOnDuration ,string __Duration ,string __Cooldown ,string __CooldownMin ,string __CooldownChunkSecs ,string __ShortcutPricePerChunk ,string __FullCooldownShortcutPrice ,string __MinCooldownShortcutPrice 
	)
	{
	this._BaseAbilityId = __BaseAbilityId.Trim(); 
 this._EventType = __EventType.Trim(); 
 this._EffectedParameter = __EffectedParameter.Trim(); 

		// Parsing goes into a local first; the field keeps its default 0 unless TryParse succeeds.
		float temp_AdditiveEffect = (float)0;
		// NumberStyles.Float with AllowThousands and the invariant culture accepts "20", "0.05",
		// "1.5e2" or "1,200"; for example "1,200" becomes 1200.
		if( float.TryParse( __AdditiveEffect, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp_AdditiveEffect ) )
		{
			_AdditiveEffect = temp_AdditiveEffect;
		}
		else
		{
			// A bad value such as an empty string is only logged; construction carries on and the
			// field stays 0.
			UnityEngine.Debug.LogError( "Failed To Convert _AdditiveEffect string: " + __AdditiveEffect + " to float");		}


		float temp_EffectPerExtraAbilityLevel = (float)0;
		if( float.TryParse( __EffectPerExtraAbilityLevel, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp_EffectPerExtraAbilityLevel ) )
		{
			_EffectPerExtraAbilityLevel = temp_EffectPerExtraAbilityLevel;
		}
		else
		{
			UnityEngine.Debug.LogError( "Failed To Convert _EffectPerExtraAbilityLevel string: " + __EffectPerExtraAbilityLevel + " to float");		}


		float temp_ExtraAbilityParam = (float)0;
		if( float.TryParse( __ExtraAbilityParam, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp_ExtraAbilityParam ) )
		{
			_ExtraAbilityParam = temp_ExtraAbilityParam;
		}
		else
		{
			UnityEngine.Debug.LogError( "Failed To Convert _ExtraAbilityParam string: " + __ExtraAbilityParam + " to float");		}


 this._DescLocId = __DescLocId.Trim(); 
 this._ShortDescLocId = __ShortDescLocId.Trim(); 
 this._EffectDescLocId = __EffectDescLocId.Trim(); 
 this._LongDescLocId = __LongDescLocId.Trim(); 

		// bool.TryParse ignores case and surrounding white space, so "TRUE" and "FALSE" from the
		// table become true and false; anything else, such as "1" or "yes", fails.
		bool temp_IsAdditive = (bool)false;
		if( bool.TryParse( __IsAdditive, out temp_IsAdditive ) )
		{
			_IsAdditive = temp_IsAdditive;
		}
		else
		{
			// On failure the flag stays false and only an error is logged.
			UnityEngine.Debug.LogError( "Failed To Convert _IsAdditive string: " + __IsAdditive + " to bool");		}


		bool temp_CanDurationChange = (bool)false;
		if( bool.TryParse( __CanDurationChange, out temp_CanDurationChange ) )
		{
			_CanDurationChange = temp_CanDurationChange;
		}
		else
		{
			UnityEngine.Debug.LogError( "Failed To Convert _CanDurationChange string: " + __CanDurationChange + " to bool");		}


		bool temp_HasPreActivation = (bool)false;
		if( bool.TryParse( __HasPreActivation, out temp_HasPreActivation ) )
		{
			_HasPreActivation = temp_HasPreActivation;
		}
		else
		{
			UnityEngine.Debug.LogError( "Failed To Convert _HasPreActivation string: " + __HasPreActivation + " to bool");		}


		bool temp_IsEffectOnDuration = (bool)false;
		if( bool.TryParse( __IsEffectOnDuration, out temp_IsEffectOnDuration ) )
		{
			_IsEffectOnDuration = temp_IsEffectOnDuration;
		}
		else
		{
			UnityEngine.Debug.LogError( "Failed To Convert _IsEffectOnDuration string: " + __IsEffectOnDuration + " to bool");		}


		float temp_Duration = (float)0;
		if( float.TryParse( __Duration, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp_Duration ) )
		{
			_Duration = temp_Duration;
		}
		else
		{
			UnityEngine.Debug.LogError( "Failed To Convert _Duration string: " + __Duration + " to float");		}


		float temp_Cooldown = (float)0;
		if( float.TryParse( __Cooldown, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp_Cooldown ) )
		{
			_Cooldown = temp_Cooldown;
		}
		else
		{
			UnityEngine.Debug.LogError( "Failed To Convert _Cooldown string: " + __Cooldown + " to float");		}


		float temp_CooldownMin = (float)0;
		if( float.TryParse( __CooldownMin, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out temp_CooldownMin ) )
		{
			_CooldownMin = temp_CooldownMin;
		}
		else
		{
			UnityEngine.Debug.LogError( "Failed To Convert _CooldownMin string: " + __CooldownMin + " to float");		}

 // These columns are trimmed but left as text, unlike the float columns parsed above.
 this._CooldownChunkSecs = __CooldownChunkSecs.Trim(); 
 this._ShortcutPricePerChunk = __ShortcutPricePerChunk.Trim(); 
 this._FullCooldownShortcutPrice = __FullCooldownShortcutPrice.Trim(); 
 this._MinCooldownShortcutPrice = __MinCooldownShortcutPrice.Trim(); 
 	}
	
	static private Dictionary< string, int > propertyDictionary;
	

	/// <summary>
	/// Returns the number of stored columns, 21, matching the indexes 0 to 20 that
	/// GetStringDataByIndex answers; the unstored ID column is not counted.
	/// </summary>
	public int Length
	{
		get
		{
			return 21;
		}
	}

	/// <summary>
	/// Read-only index into the row's columns as strings, passed straight to GetStringDataByIndex.
	/// </summary>
	public string this[int i]
	{
		get
		{
			return GetStringDataByIndex( i );
		}
	}
	
	/// <summary>
	/// Maps a column index to the field's text in declaration order; an index outside 0 to 20
	/// matches no case and returns an empty string rather than throwing.
	/// </summary>
	public string GetStringDataByIndex( int index )
	{
		string _Res = string.Empty;
		switch( index )
		{
		case 0:
			_Res = _BaseAbilityId.ToString();
			break;
		case 1:
			_Res = _EventType.ToString();
			break;
		case 2:
			_Res = _EffectedParameter.ToString();
			break;
		case 3:
			// Float and bool columns are turned back into text with their default ToString, so
			// floats use the current culture's format and bools come back as "True" or "False",
			// not the "TRUE" that was parsed.
			_Res = _AdditiveEffect.ToString();
			break;
		case 4:
			_Res = _EffectPerExtraAbilityLevel.ToString();
			break;
		case 5:
			_Res = _ExtraAbilityParam.ToString();
			break;
		case 6:
			_Res = _DescLocId.ToString();
			break;
		case 7:
			_Res = _ShortDescLocId.ToString();
			break;
		case 8:
			_Res = _EffectDescLocId.ToString();
			break;
		case 9:
			_Res = _LongDescLocId.ToString();
			break;
		case 10:
			_Res = _IsAdditive.ToString();
			break;
		case 11:
			_Res = _CanDurationChange.ToString();
			break;
		case 12:
			_Res = _HasPreActivation.ToString();
			break;
		case 13:
			_Res = _IsEffectOnDuration.ToString();
			break;
		case 14:
			_Res = _Duration.ToString();
			break;
		case 15:
			_Res = _Cooldown.ToString();
			break;
		case 16:
			_Res = _CooldownMin.ToString();
			break;
		case 17:
			_Res = _CooldownChunkSecs.ToString();
			break;
		case 18:
			_Res = _ShortcutPricePerChunk.ToString();
			break;
		case 19:
			_Res = _FullCooldownShortcutPrice.ToString();
			break;
		case 20:
			_Res = _MinCooldownShortcutPrice.ToString();
			break;
		}
		return _Res;
	}

	/// <summary>
	/// Looks a column up by its name without the leading underscore, for example "Cooldown" gives
	/// the Cooldown text. The match is case-sensitive, and an unknown or differently cased name
	/// returns an empty string.
	/// </summary>
	public string GetStringData(string colID)
	{
		string _Res = string.Empty;
		switch( colID )
		{

		case "BaseAbilityId":
			_Res = _BaseAbilityId.ToString();
			break;
		case "EventType":
			_Res = _EventType.ToString();
			break;
		case "EffectedParameter":
			_Res = _EffectedParameter.ToString();
			break;
		case "AdditiveEffect":
			_Res = _AdditiveEffect.ToString();
			break;
		case "EffectPerExtraAbilityLevel":
			_Res = _EffectPerExtraAbilityLevel.ToString();
			break;
		case "ExtraAbilityParam":
			_Res = _ExtraAbilityParam.ToString();
			break;
		case "DescLocId":
			_Res = _DescLocId.ToString();
			break;
		case "ShortDescLocId":
			_Res = _ShortDescLocId.ToString();
			break;
		case "EffectDescLocId":
			_Res = _EffectDescLocId.ToString();
			break;
		case "LongDescLocId":
			_Res = _LongDescLocId.ToString();
			break;
		case "IsAdditive":
			_Res = _IsAdditive.ToString();
			break;
		case "CanDurationChange":
			_Res = _CanDurationChange.ToString();
			break;
		case "HasPreActivation":
			_Res = _HasPreActivation.ToString();
			break;
		case "IsEffectOnDuration":
			_Res = _IsEffectOnDuration.ToString();
			break;
		case "Duration":
			_Res = _Duration.ToString();
			break;
		case "Cooldown":
			_Res = _Cooldown.ToString();
			break;
		case "CooldownMin":
			_Res = _CooldownMin.ToString();
			break;
		case "CooldownChunkSecs":
			_Res = _CooldownChunkSecs.ToString();
			break;
		case "ShortcutPricePerChunk":
			_Res = _ShortcutPricePerChunk.ToString();
			break;
		case "FullCooldownShortcutPrice":
			_Res = _FullCooldownShortcutPrice.ToString();
			break;
		case "MinCooldownShortcutPrice":
			_Res = _MinCooldownShortcutPrice.ToString();
			break;
		}
		return _Res;

	}

	/// <summary>
	/// Builds one debug line of "{Name : value} " pairs for every stored column in index order,
	/// ending with a trailing space.
	/// </summary>
	public override string ToString()
	{
		string _Res = string.Empty;
		
		_Res +=  "{BaseAbilityId : " + _BaseAbilityId.ToString() + "} ";
		_Res +=  "{EventType : " + _EventType.ToString() + "} ";
		_Res +=  "{EffectedParameter : " + _EffectedParameter.ToString() + "} ";
		_Res +=  "{AdditiveEffect : " + _AdditiveEffect.ToString() + "} ";
		_Res +=  "{EffectPerExtraAbilityLevel : " + _EffectPerExtraAbilityLevel.ToString() + "} ";
		_Res +=  "{ExtraAbilityParam : " + _ExtraAbilityParam.ToString() + "} ";
		_Res +=  "{DescLocId : " + _DescLocId.ToString() + "} ";
		_Res +=  "{ShortDescLocId : " + _ShortDescLocId.ToString() + "} ";
		_Res +=  "{EffectDescLocId : " + _EffectDescLocId.ToString() + "} ";
		_Res +=  "{LongDescLocId : " + _LongDescLocId.ToString() + "} ";
		_Res +=  "{IsAdditive : " + _IsAdditive.ToString() + "} ";
		_Res +=  "{CanDurationChange : " + _CanDurationChange.ToString() + "} ";
		_Res +=  "{HasPreActivation : " + _HasPreActivation.ToString() + "} ";
		_Res +=  "{IsEffectOnDuration : " + _IsEffectOnDuration.ToString() + "} ";
		_Res +=  "{Duration : " + _Duration.ToString() + "} ";
		_Res +=  "{Cooldown : " + _Cooldown.ToString() + "} ";
		_Res +=  "{CooldownMin : " + _CooldownMin.ToString() + "} ";
		_Res +=  "{CooldownChunkSecs : " + _CooldownChunkSecs.ToString() + "} ";
		_Res +=  "{ShortcutPricePerChunk : " + _ShortcutPricePerChunk.ToString() + "} ";
		_Res +=  "{FullCooldownShortcutPrice : " + _FullCooldownShortcutPrice.ToString() + "} ";
		_Res +=  "{MinCooldownShortcutPrice : " + _MinCooldownShortcutPrice.ToString() + "} ";
		return _Res;
	}
}

// This class implements the IGoogle2uDB interface, and is the datasource for your game to read from.
public sealed class EventActiveAbilities : IGoogle2uDB
{	
	#region enums
	// This is an automatically generated enumeration which contains 
	// the unique IDs of all the rows in the spreadsheet.
	public enum rowIds
	{
		/// <summary>
		/// Member values run from 0 to 9 in the order the rows are added in the constructor;
		/// lookups cast a member to int and use it as a Rows index, so reordering either side
		/// silently returns the wrong row.
		/// </summary>
		AutoTapBoost_SPACE,
		Tap2Mite_SPACE,
		Slugmageddon_SPACE,
		Fireball_SPACE,
		Thunder_SPACE,
		AutoTapBoost_THEHILLSHAVEICE,
		Tap2Mite_THEHILLSHAVEICE,
		Slugmageddon_THEHILLSHAVEICE,
		Fireball_THEHILLSHAVEICE,
		Thunder_THEHILLSHAVEICE}
	;
	#endregion
	
	#region IGoogle2uDB_Implemenation
	// This is an automatically generated collection of the unique IDs of all the rows in the spreadsheet,
	// in the same order that they came in.
	// Generally, you should use the enums as they're strongly typed, but this is a handy way to loop through everything.
	public string[] rowNames = {"AutoTapBoost_SPACE","Tap2Mite_SPACE","Slugmageddon_SPACE","Fireball_SPACE","Thunder_SPACE","AutoTapBoost_THEHILLSHAVEICE","Tap2Mite_THEHILLSHAVEICE","Slugmageddon_THEHILLSHAVEICE","Fireball_THEHILLSHAVEICE","Thunder_THEHILLSHAVEICE"};
	 	
	// This is an automatically generated collection of all the rows in the spreadsheet, indexed with the enum above.
	public List< EventActiveAbilitiesRow > Rows = new List<EventActiveAbilitiesRow>();
	
	/// <summary>
	/// Private so that rows are only built once, through Instance. The ten Add calls must stay in
	/// the same order as the rowIds members.
	/// </summary>
	private EventActiveAbilities()
	{

		// Traced through the constructor: "20" gives an AdditiveEffect of 20, "TRUE" sets
		// IsAdditive, "0.5" gives a CooldownMin of 0.5, while "30" and "0.6" stay as text in the
		// chunk and price columns.
		Rows.Add( new EventActiveAbilitiesRow ( "AutoTapBoost_SPACE" , "AutoTapBoost" , "SlugsInSpace" , "AutoTap" , "20" , "1" , "0" , "ID_ABILITY_DESC_ACTIVE_FURYSTRIKES" , "ID_ABILITY_SHORT_DESC_ACTIVE_FURYSTRIKES" , "ID_ABILITY_EFFECT_DESC_ACTIVE_FURYSTRIKES" , "ID_ABILITY_LONG_DESC_ACTIVE_FURYSTRIKES" , "TRUE" , "TRUE" , "FALSE" , "FALSE" , "5" , "60" , "0.5" , "30" , "0.6" , "1" , "1" ) );
		Rows.Add( new EventActiveAbilitiesRow ( "Tap2Mite_SPACE" , "Tap2Mite" , "SlugsInSpace" , "Tap2Mite" , "1" , "0.05" , "0" , "ID_ABILITY_DESC_ACTIVE_TAPSTOMITES" , "ID_ABILITY_SHORT_DESC_ACTIVE_TAPSTOMITES" , "ID_ABILITY_EFFECT_DESC_ACTIVE_TAPSTOMITES" , "ID_ABILITY_LONG_DESC_ACTIVE_TAPSTOMITES" , "TRUE" , "TRUE" , "FALSE" , "FALSE" , "30" , "900" , "5" , "30" , "0.29" , "9" , "5" ) );
		Rows.Add( new EventActiveAbilitiesRow ( "Slugmageddon_SPACE" , "Slugmageddon" , "SlugsInSpace" , "HugeAttack" , "15" , "2" , "10" , "ID_ABILITY_DESC_ACTIVE_THUNDERBLAST" , "ID_ABILITY_SHORT_DESC_ACTIVE_THUNDERBLAST" , "ID_ABILITY_EFFECT_DESC_ACTIVE_THUNDERBLAST" , "ID_ABILITY_LONG_DESC_ACTIVE_THUNDERBLAST" , "TRUE" , "FALSE" , "FALSE" , "FALSE" , "10" , "2400" , "10" , "90" , "0.5" , "13" , "10" ) );
		Rows.Add( new EventActiveAbilitiesRow ( "Fireball_SPACE" , "Fireball" , "SlugsInSpace" , "TimedAutoAttack" , "6" , "1" , "1.5" , "ID_ABILITY_DESC_ACTIVE_FIREBALL" , "ID_ABILITY_SHORT_DESC_ACTIVE_FIREBALL" , "ID_ABILITY_EFFECT_DESC_ACTIVE_FIREBALL" , "ID_ABILITY_LONG_DESC_ACTIVE_FIREBALL" , "TRUE" , "FALSE" , "FALSE" , "FALSE" , "5" , "120" , "1" , "30" , "0.25" , "1" , "0" ) );
		Rows.Add( new EventActiveAbilitiesRow ( "Thunder_SPACE" , "Thunder" , "SlugsInSpace" , "TimedAutoAttack" , "2" , "0.25" , "1" , "ID_ABILITY_DESC_ACTIVE_FREEZE" , "ID_ABILITY_SHORT_DESC_ACTIVE_FREEZE" , "ID_ABILITY_EFFECT_DESC_ACTIVE_FREEZE" , "ID_ABILITY_LONG_DESC_ACTIVE_FREEZE" , "FALSE" , "TRUE" , "FALSE" , "FALSE" , "15" , "1800" , "1" , "30" , "0.25" , "15" , "0" ) );
		Rows.Add( new EventActiveAbilitiesRow ( "AutoTapBoost_THEHILLSHAVEICE" , "AutoTapBoost" , "TheHillsHaveIce" , "AutoTap" , "20" , "1" , "0" , "ID_ABILITY_DESC_ACTIVE_FURYSTRIKES" , "ID_ABILITY_SHORT_DESC_ACTIVE_FURYSTRIKES" , "ID_ABILITY_EFFECT_DESC_ACTIVE_FURYSTRIKES" , "ID_ABILITY_LONG_DESC_ACTIVE_FURYSTRIKES" , "TRUE" , "TRUE" , "FALSE" , "FALSE" , "5" , "60" , "0.5" , "30" , "0.6" , "1" , "1" ) );
		Rows.Add( new EventActiveAbilitiesRow ( "Tap2Mite_THEHILLSHAVEICE" , "Tap2Mite" , "TheHillsHaveIce" , "Tap2Mite" , "1" , "0.05" , "0" , "ID_ABILITY_DESC_ACTIVE_TAPSTOMITES" , "ID_ABILITY_SHORT_DESC_ACTIVE_TAPSTOMITES" , "ID_ABILITY_EFFECT_DESC_ACTIVE_TAPSTOMITES" , "ID_ABILITY_LONG_DESC_ACTIVE_TAPSTOMITES" , "TRUE" , "TRUE" , "FALSE" , "FALSE" , "30" , "900" , "5" , "30" , "0.29" , "9" , "5" ) );
		Rows.Add( new EventActiveAbilitiesRow ( "Slugmageddon_THEHILLSHAVEICE" , "Slugmageddon" , "TheHillsHaveIce" , "HugeAttack" , "15" , "2" , "10" , "ID_ABILITY_DESC_ACTIVE_THUNDERBLAST" , "ID_ABILITY_SHORT_DESC_ACTIVE_THUNDERBLAST" , "ID_ABILITY_EFFECT_DESC_ACTIVE_THUNDERBLAST" , "ID_ABILITY_LONG_DESC_ACTIVE_THUNDERBLAST" , "TRUE" , "FALSE" , "FALSE" , "FALSE" , "10" , "2400" , "10" , "90" , "0.5" , "13" , "10" ) );
		// This row and the next share their ability with their SPACE rows but differ in values
		// such as AdditiveEffect 10 and Cooldown 1200, so each event's row must be looked up by
		// its own ID.
		Rows.Add( new EventActiveAbilitiesRow ( "Fireball_THEHILLSHAVEICE" , "Fireball" , "TheHillsHaveIce" , "TimedAutoAttack" , "10" , "1" , "1.5" , "ID_ABILITY_DESC_ACTIVE_FIREBALL" , "ID_ABILITY_SHORT_DESC_ACTIVE_FIREBALL" , "ID_ABILITY_EFFECT_DESC_ACTIVE_FIREBALL" , "ID_ABILITY_LONG_DESC_ACTIVE_FIREBALL" , "TRUE" , "FALSE" , "FALSE" , "FALSE" , "5" , "1200" , "1" , "30" , "0.25" , "10" , "0" ) );
		Rows.Add( new EventActiveAbilitiesRow ( "Thunder_THEHILLSHAVEICE" , "Thunder" , "TheHillsHaveIce" , "TimedAutoAttack" , "2" , "0.25" , "1" , "ID_ABILITY_DESC_ACTIVE_FREEZE" , "ID_ABILITY_SHORT_DESC_ACTIVE_FREEZE" , "ID_ABILITY_EFFECT_DESC_ACTIVE_FREEZE" , "ID_ABILITY_LONG_DESC_ACTIVE_FREEZE" , "FALSE" , "TRUE" , "FALSE" , "FALSE" , "15" , "600" , "1" , "30" , "0.25" , "5" , "0" ) );

	}
	
	/// <summary>
	/// Single shared table; the first read of this property builds every row.
	/// </summary>
	public static EventActiveAbilities Instance
	{
		get { return NestedEventActiveAbilities.instance; }
	}
    /// <summary>
    /// Holder class whose static field is set up by the runtime only when Instance first touches
    /// it, giving lazy, once-only construction.
    /// </summary>
    private class NestedEventActiveAbilities
    {
        /// <summary>
        /// The explicit static constructor, even empty, stops the runtime from running the field
        /// initializer early, so the table is built at first use of Instance rather than at an
        /// earlier point of its choosing.
        /// </summary>
        static NestedEventActiveAbilities()
		{
		
		}
		
        internal static readonly EventActiveAbilities instance = new EventActiveAbilities();
    }

	/// <summary>
	/// Enum.Parse turns the text into a rowIds member by its case-sensitive name, for example
	/// "Fireball_SPACE" gives 3 and so Rows[3]. An unknown name raises ArgumentException, which is
	/// logged, and null is returned.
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
	/// Uses the enum value directly as the list index, skipping name parsing.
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
	/// Typed counterpart of GetGenRow, giving the concrete row class so fields can be read without
	/// a cast.
	/// </summary>
	public EventActiveAbilitiesRow GetRow( rowIds in_RowID )
	{
		EventActiveAbilitiesRow _Res = null;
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
	/// Same name-to-index path as the string GetGenRow: an unknown name is logged and the result is
	/// null, so callers should check for null.
	/// </summary>
	public EventActiveAbilitiesRow GetRow( string in_RowString )
	{
		EventActiveAbilitiesRow _Res = null;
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
