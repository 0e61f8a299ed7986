/*
 * Holds a fixed, in-memory table of 24 event artifact definitions split across two event types,
 * and hands out rows by enum id or by name. A private constructor fills Rows once, and the nested
 * holder class keeps the single shared instance, which is reached through Instance. A lookup turns
 * a rowIds value, or a string parsed into one, into its ordinal and uses that as the index into
 * Rows. For that reason the enum, rowNames and the order of the Add calls must all stay in the
 * same order. A name that does not resolve to a row is logged through Unity's Debug.LogError, and
 * the lookup returns null instead of throwing.
 */
namespace Google2u
{
	using System;
	using System.Collections.Generic;
	using UnityEngine;

	/// <summary>
	/// The constructor is private, so the only instance is the one that NestedEventArtifacts
	/// builds. Implementing IGoogle2uDB lets callers treat the table as a generic row source
	/// through GetGenRow.
	/// </summary>
	public sealed class EventArtifacts : IGoogle2uDB
	{
		/// <summary>
		/// Each member's ordinal is the index of its row in Rows: SlugsInSpaceSlugHammer is 0,
		/// TheHillsHaveIceSlugHammer is 11 and TheHillsHaveIceSlinger is 23. If a member is
		/// inserted or moved without moving its Add call to the same position, lookups return the
		/// wrong row.
		/// </summary>
		public enum rowIds
		{
			   SlugsInSpaceSlugHammer ,
			   SlugsInSpaceRayGun ,
			   SlugsInSpaceSpaceSalt ,
			   SlugsInSpaceBoot ,
			   SlugsInSpaceHelmet ,
			   SlugsInSpaceUFO ,
			   SlugsInSpaceEgg ,
			   SlugsInSpaceHammer ,
			   SlugsInSpaceRobot ,
			   SlugsInSpaceHologram ,
			   SlugsInSpaceWhip ,
			   /// <summary>
			   /// This is the first member of the second event's block; the eleven members above it
			   /// take indices 0 to 10.
			   /// </summary>
			   TheHillsHaveIceSlugHammer ,
			   TheHillsHaveIceSpring ,
			   TheHillsHaveIceGoggles ,
			   TheHillsHaveIceMask ,
			   TheHillsHaveIceTopper ,
			   TheHillsHaveIceHelmet ,
			   TheHillsHaveIceSuperHammer ,
			   TheHillsHaveIceScepter ,
			   TheHillsHaveIceHologram ,
			   TheHillsHaveIceSleigh ,
			   TheHillsHaveIceTracker ,
			   TheHillsHaveIceFireworks ,
			   TheHillsHaveIceSlinger 
		}

		/// <summary>
		/// Holds the same 24 names in the same order as rowIds, so rowNames[(int)id] equals
		/// id.ToString(). A new row needs an entry here at the matching position.
		/// </summary>
		public string[] rowNames = new string[]{
			"SlugsInSpaceSlugHammer" ,
			"SlugsInSpaceRayGun" ,
			"SlugsInSpaceSpaceSalt" ,
			"SlugsInSpaceBoot" ,
			"SlugsInSpaceHelmet" ,
			"SlugsInSpaceUFO" ,
			"SlugsInSpaceEgg" ,
			"SlugsInSpaceHammer" ,
			"SlugsInSpaceRobot" ,
			"SlugsInSpaceHologram" ,
			"SlugsInSpaceWhip" ,
			"TheHillsHaveIceSlugHammer" ,
			"TheHillsHaveIceSpring" ,
			"TheHillsHaveIceGoggles" ,
			"TheHillsHaveIceMask" ,
			"TheHillsHaveIceTopper" ,
			"TheHillsHaveIceHelmet" ,
			"TheHillsHaveIceSuperHammer" ,
			"TheHillsHaveIceScepter" ,
			"TheHillsHaveIceHologram" ,
			"TheHillsHaveIceSleigh" ,
			"TheHillsHaveIceTracker" ,
			"TheHillsHaveIceFireworks" ,
			"TheHillsHaveIceSlinger" 
		};

		/// <summary>
		/// Only the constructor fills this list. The list is public, so any outside insert, removal
		/// or reorder shifts the index that every lookup below relies on.
		/// </summary>
		public List<EventArtifactsRow> Rows = new List<EventArtifactsRow>();

		/// <summary>
		/// Builds every row in rowIds order. Each call passes, as strings, the id, event type,
		/// rarity, name and description localization ids, sprite name, ability, has-secondary flag,
		/// secondary ability, is-valid flag, max level and purchase definition, and
		/// EventArtifactsRow parses them. Rarity runs from 0 to 3 within each event. Only the two
		/// rarity-3 rows set the secondary flag to TRUE and give a secondary ability and a purchase
		/// definition; every other row passes string.Empty for both.
		/// </summary>
		private EventArtifacts(){
			{
				// This is index 0. The id argument repeats the enum name, but the row constructor
				// does not store it, so a row cannot report its own id.
				Rows.Add(new EventArtifactsRow("SlugsInSpaceSlugHammer", "SlugsInSpace","0","ID_ARTIFACT_NAME_SLUGHAMMER","ID_ARTIFACT_DESC_SLUGHAMMER","Artifact_Hammer","SlugsInSpaceNormalHammerAttribute","FALSE",string.Empty,"TRUE","50",string.Empty));
				Rows.Add(new EventArtifactsRow("SlugsInSpaceRayGun", "SlugsInSpace","0","ID_EVENT_ARTIFACT_NAME_RAYGUN","ID_EVENT_ARTIFACT_DESC_RAYGUN","Artifact_Space_Gun","SlugsInSpaceRayGunAttribute","FALSE",string.Empty,"TRUE","25",string.Empty));
				Rows.Add(new EventArtifactsRow("SlugsInSpaceSpaceSalt", "SlugsInSpace","0","ID_EVENT_ARTIFACT_NAME_SPACESALT","ID_EVENT_ARTIFACT_DESC_SPACESALT","Artifact_Space_Salt","SlugsInSpaceSpaceSaltAttribute","FALSE",string.Empty,"TRUE","50",string.Empty));
				Rows.Add(new EventArtifactsRow("SlugsInSpaceBoot", "SlugsInSpace","0","ID_EVENT_ARTIFACT_NAME_VACUUMBOOTS","ID_EVENT_ARTIFACT_DESC_VACUUMBOOTS","Artifact_Space_Boot","SlugsInSpaceBootAttribute","FALSE",string.Empty,"TRUE","50",string.Empty));
				Rows.Add(new EventArtifactsRow("SlugsInSpaceHelmet", "SlugsInSpace","0","ID_EVENT_ARTIFACT_NAME_SPACEHELMET","ID_EVENT_ARTIFACT_DESC_SPACEHELMET","Artifact_Space_Helmet","SlugsInSpaceHelmetAttribute","FALSE",string.Empty,"TRUE","25",string.Empty));
				Rows.Add(new EventArtifactsRow("SlugsInSpaceUFO", "SlugsInSpace","0","ID_EVENT_ARTIFACT_NAME_UFO","ID_EVENT_ARTIFACT_DESC_UFO","Artifact_Space_Ufo","SlugsInSpaceUFOAttribute","FALSE",string.Empty,"TRUE","10",string.Empty));
				Rows.Add(new EventArtifactsRow("SlugsInSpaceEgg", "SlugsInSpace","1","ID_EVENT_ARTIFACT_NAME_ALIENEGG","ID_EVENT_ARTIFACT_DESC_ALIENEGG","Artifact_Space_Egg","SlugsInSpaceEggAttribute","FALSE",string.Empty,"TRUE","25",string.Empty));
				Rows.Add(new EventArtifactsRow("SlugsInSpaceHammer", "SlugsInSpace","1","ID_EVENT_ARTIFACT_NAME_SPACEHAMMER","ID_EVENT_ARTIFACT_DESC_SPACEHAMMER","Artifact_Space_Hammer","SlugsInSpaceHammerAttribute","FALSE",string.Empty,"TRUE","50",string.Empty));
				Rows.Add(new EventArtifactsRow("SlugsInSpaceRobot", "SlugsInSpace","2","ID_EVENT_ARTIFACT_NAME_ROBOT","ID_EVENT_ARTIFACT_DESC_ROBOT","Artifact_Space_Droid","SlugsInSpaceRobotAttribute","FALSE",string.Empty,"TRUE","10",string.Empty));
				Rows.Add(new EventArtifactsRow("SlugsInSpaceHologram", "SlugsInSpace","2","ID_EVENT_ARTIFACT_NAME_HOLOGRAM","ID_EVENT_ARTIFACT_DESC_HOLOGRAM","Artifact_Space_Hologram","SlugsInSpaceHologramAttribute","FALSE",string.Empty,"TRUE","5",string.Empty));
				// This is one of the two rows with two abilities: the damage attribute is the
				// primary, the coins attribute is the secondary, and the purchase definition is
				// filled in.
				Rows.Add(new EventArtifactsRow("SlugsInSpaceWhip", "SlugsInSpace","3","ID_EVENT_ARTIFACT_NAME_WHIP","ID_EVENT_ARTIFACT_DESC_WHIP","Artifact_Space_Whip","SlugsInSpaceWhipAttributeDamage","TRUE","SlugsInSpaceWhipAttributeCoins","TRUE","5","SlugsInSpaceSouvenirPurchaseDefinition"));
				// Index 11, where the TheHillsHaveIce block starts.
				Rows.Add(new EventArtifactsRow("TheHillsHaveIceSlugHammer", "TheHillsHaveIce","0","ID_EVENT_ARTIFACT_NAME_HHI_SLUGHAMMER","ID_EVENT_ARTIFACT_DESC_HHI_SLUGHAMMER","Artifact_Hammer","TheHillsHaveIceSlugHammerAttribute","FALSE",string.Empty,"TRUE","25",string.Empty));
				Rows.Add(new EventArtifactsRow("TheHillsHaveIceSpring", "TheHillsHaveIce","0","ID_EVENT_ARTIFACT_NAME_HHI_MIGHTYSPRING","ID_EVENT_ARTIFACT_DESC_HHI_MIGHTYSPRING","Artifact_Spring","TheHillsHaveIceSpringAttribute","FALSE",string.Empty,"TRUE","39",string.Empty));
				Rows.Add(new EventArtifactsRow("TheHillsHaveIceGoggles", "TheHillsHaveIce","0","ID_EVENT_ARTIFACT_NAME_HHI_BUGGLESGOGGLES","ID_EVENT_ARTIFACT_DESC_HHI_BUGGLESGOGGLES","Artifact_Goggles","TheHillsHaveIceGogglesAttribute","FALSE",string.Empty,"TRUE","25",string.Empty));
				Rows.Add(new EventArtifactsRow("TheHillsHaveIceMask", "TheHillsHaveIce","0","ID_EVENT_ARTIFACT_NAME_HHI_TEMPERSMASK","ID_EVENT_ARTIFACT_DESC_HHI_TEMPERSMASK","Artifact_Tempers_Mask","TheHillsHaveIceMaskAttribute","FALSE",string.Empty,"TRUE","20",string.Empty));
				Rows.Add(new EventArtifactsRow("TheHillsHaveIceTopper", "TheHillsHaveIce","0","ID_EVENT_ARTIFACT_NAME_HHI_GENESHAT","ID_EVENT_ARTIFACT_DESC_HHI_GENESHAT","Artifact_Genes_Topper","TheHillsHaveIceTopperAttribute","FALSE",string.Empty,"TRUE","10",string.Empty));
				Rows.Add(new EventArtifactsRow("TheHillsHaveIceHelmet", "TheHillsHaveIce","0","ID_EVENT_ARTIFACT_NAME_HHI_SPACEHELMET","ID_EVENT_ARTIFACT_DESC_HHI_SPACEHELMET","Artifact_Space_Helmet","TheHillsHaveIceHelmetAttribute","FALSE",string.Empty,"TRUE","20",string.Empty));
				Rows.Add(new EventArtifactsRow("TheHillsHaveIceSuperHammer", "TheHillsHaveIce","1","ID_EVENT_ARTIFACT_NAME_SUPERHAMMER","ID_EVENT_ARTIFACT_DESC_SUPERHAMMER","Artifact_Space_Hammer","TheHillsHaveIceSuperHammerAttribute","FALSE",string.Empty,"TRUE","20",string.Empty));
				Rows.Add(new EventArtifactsRow("TheHillsHaveIceScepter", "TheHillsHaveIce","1","ID_EVENT_ARTIFACT_NAME_SCEPTER","ID_EVENT_ARTIFACT_DESC_SCEPTER","Artifact_Scepter","TheHillsHaveIceScepterAttribute","FALSE",string.Empty,"TRUE","10",string.Empty));
				Rows.Add(new EventArtifactsRow("TheHillsHaveIceHologram", "TheHillsHaveIce","1","ID_EVENT_ARTIFACT_NAME_ICEHOLOGRAM","ID_EVENT_ARTIFACT_DESC_ICEHOLOGRAM","Artifact_Space_Hologram","TheHillsHaveIceHologramAttribute","FALSE",string.Empty,"TRUE","9",string.Empty));
				Rows.Add(new EventArtifactsRow("TheHillsHaveIceSleigh", "TheHillsHaveIce","2","ID_EVENT_ARTIFACT_NAME_SLUGSLED","ID_EVENT_ARTIFACT_DESC_SLUGSLED","Artifact_Sleight","TheHillsHaveIceSleighAttribute","FALSE",string.Empty,"TRUE","9",string.Empty));
				Rows.Add(new EventArtifactsRow("TheHillsHaveIceTracker", "TheHillsHaveIce","2","ID_EVENT_ARTIFACT_NAME_TRACKING","ID_EVENT_ARTIFACT_DESC_TRACKING","Artifact_Tracker","TheHillsHaveIceTrackerAttribute","FALSE",string.Empty,"TRUE","9",string.Empty));
				Rows.Add(new EventArtifactsRow("TheHillsHaveIceFireworks", "TheHillsHaveIce","2","ID_EVENT_ARTIFACT_NAME_FIREWORKS","ID_EVENT_ARTIFACT_DESC_FIREWORKS","Artifact_Fireworks","TheHillsHaveIceFireworksAttribute","FALSE",string.Empty,"TRUE","9",string.Empty));
				// Index 23, the last row; it must stay level with the last rowIds member.
				Rows.Add(new EventArtifactsRow("TheHillsHaveIceSlinger", "TheHillsHaveIce","3","ID_EVENT_ARTIFACT_NAME_SALTBALLSLINGER","ID_EVENT_ARTIFACT_DESC_SALTBALLSLINGER","Artifact_Slinger","TheHillsHaveIceSlingerAttributeDamage","TRUE","TheHillsHaveIceSlingerAttributeCoins","TRUE","5","TheHillsHaveIceSouvenirPurchaseDefinition"));
			}
		}
		
		/// <summary>
		/// Returns the one shared table. The first access runs the nested class's static
		/// initializer, which in turn runs the private constructor.
		/// </summary>
		public static EventArtifacts Instance
		{
			get
			{
				return NestedEventArtifacts.instance;
			}
		}
		
		/// <summary>
		/// Name-based lookup for the IGoogle2uDB interface. Enum.Parse matches the exact,
		/// case-sensitive member name; for example, "SlugsInSpaceEgg" parses to ordinal 6 and
		/// returns Rows[6]. An unknown name, a null string, or a numeric string outside 0 to 23
		/// raises an ArgumentException or one of its subclasses. The handler logs it, and the
		/// method returns null.
		/// </summary>
		public IGoogle2uRow GetGenRow (string in_RowString)
		{
			IGoogle2uRow row = null;
			try 	{ row = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)]; } 
			catch (System.ArgumentException)	{ Debug.LogError(in_RowString + " is not a member of the rowIds enumeration."); }
			return row;
		}
		
		/// <summary>
		/// Enum-based lookup for the interface. The cast gives the list index directly, so
		/// rowIds.SlugsInSpaceRobot (8) returns Rows[8]. The result is typed as IGoogle2uRow; use
		/// GetRow to get the concrete type.
		/// </summary>
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow row = null;
			try 	{ row = Rows[(int)in_RowID]; } 
			catch (System.Collections.Generic.KeyNotFoundException e)	{ Debug.LogError(in_RowID + " not found: " + e.Message); }
			return row;
		}
		
		/// <summary>
		/// Does the same lookup as GetGenRow(rowIds) but returns EventArtifactsRow, so callers can
		/// read fields such as _Rarity without a cast.
		/// </summary>
		public EventArtifactsRow GetRow (rowIds in_RowID)
		{
			EventArtifactsRow row = null;
			try 	{ row = Rows[(int)in_RowID]; } 
			catch (System.Collections.Generic.KeyNotFoundException e)	{ Debug.LogError(in_RowID + " not found: " + e.Message); }
			return row;
		}
		
		/// <summary>
		/// Typed twin of GetGenRow(string). It uses the same parsing and logging, and returns null
		/// when a name does not resolve to a row.
		/// </summary>
		public EventArtifactsRow GetRow (string in_RowString)
		{
			EventArtifactsRow row = null;
			try 	{ row = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)]; } 
			catch (System.ArgumentException)	{ Debug.LogError(in_RowString + " is not a member of the rowIds enumeration."); }
			return row;
		}
		
		/// <summary>
		/// Holds the singleton. Being nested, it can call the private constructor, and the type
		/// initializer sets its static readonly field once.
		/// </summary>
		private class NestedEventArtifacts
		{
			internal static readonly EventArtifacts instance = new EventArtifacts();
		}
	}
}
