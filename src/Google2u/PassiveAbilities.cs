/*
 * Builds a fixed table of 101 passive-ability records in memory and serves them either by enum
 * value or by member name. The rowIds enum, the rowNames array and the order of the Rows.Add calls
 * in the private constructor form three parallel lists, and the integer value of a rowIds member
 * is used directly as the index into Rows. The single instance is created lazily on the first read
 * of Instance, through a nested holder class, and the constructor fills Rows before that instance
 * can be returned. The string lookups convert a name with Enum.Parse and then use the same index
 * step. When the name does not parse, they log an error through Unity's Debug.LogError and return
 * null instead of throwing.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Google2u
{
	/// <summary>
	/// The class is sealed and its only constructor is private, so the object reached through
	/// Instance is the only one this code creates. Every caller shares the same Rows list and
	/// rowNames array.
	/// </summary>
	public sealed class PassiveAbilities : IGoogle2uDB
	{	
		/// <summary>
		/// Each member's underlying value is the index of its row in Rows, counted from 0 in
		/// declaration order. Empty is 67 and VipBackpackCoinAttribute is 100, so Rows must hold
		/// 101 entries with Empty as the 68th Add. Inserting a member anywhere but the end shifts every
		/// later value. The matching Rows.Add call and rowNames entry must move with it, or lookups
		/// return the wrong row.
		/// </summary>
		public enum rowIds
		{
			AllDamageSmallBonus,
			AllDamageMediumBonus,
			AllDamageLargeBonus,
			SingleDamageSmallBonus,
			SingleDamageMediumBonus,
			SingleDamagex7Bonus,
			SingleDamagex10Bonus,
			SingleDamagex15Bonus,
			SingleDamagex20Bonus,
			SingleDamagex25Bonus,
			SingleDamagex30Bonus,
			SingleDamagex40Bonus,
			SingleDamagex50Bonus,
			SingleDamagex80Bonus,
			SingleDamagex100Bonus,
			SingleDamageLetsGoBigBonus,
			SingleDamagex250Bonus,
			SingleDamagex300Bonus,
			SingleDamagex400Bonus,
			SingleDamagex500Bonus,
			SingleDamagex600Bonus,
			SingleDamagex800Bonus,
			SingleDamagex1000Bonus,
			SingleDamagex2000Bonus,
			SingleDamagex5000Bonus,
			SingleDamagex10000Bonus,
			SingleDamagex20000Bonus,
			TapDamageSmallBonus,
			TapDamageMediumBonus,
			TapDamageLargeBonus,
			TapDamageDPSSmallBonus,
			BossDamageSmallBonus,
			BossDamageMediumBonus,
			BossDamageLargeBonus,
			BossDurationSmallBonus,
			BossDurationMediumBonus,
			BossDurationLargeBonus,
			MitesDropSmallBonus,
			MitesDropMediumBonus,
			MitesDropLargeBonus,
			ItemDropSmallBonus,
			ItemDropMediumBonus,
			ItemDropLargeBonus,
			SingleAttackSpeedBonus,
			ColorAttackSpeedBonus,
			ColorDamageSmallBonus,
			ColorDamageMediumBonus,
			ColorDamageLargeBonus,
			ColorDamageSmallBonusGreen,
			ColorDamageMediumBonusGreen,
			ColorDamageLargeBonusGreen,
			ColorDamageSmallBonusPurple,
			ColorDamageMediumBonusPurple,
			ColorDamageLargeBonusPurple,
			ColorDamageSmallBonusRed,
			ColorDamageMediumBonusRed,
			ColorDamageLargeBonusRed,
			ColorDamageSmallBonusBlue,
			ColorDamageMediumBonusBlue,
			ColorDamageLargeBonusBlue,
			ColorDamageSmallBonusYellow,
			ColorDamageMediumBonusYellow,
			ColorDamageLargeBonusYellow,
			GreenColorDamageBonus,
			CooldownSpeedSmallBonus,
			CooldownSpeedMediumBonus,
			CooldownSpeedLargeBonus,
			Empty,
			HeroEvolution,
			RandomAnyTier,
			RandomTier1,
			RandomTier2,
			RandomTier3,
			RandomTier4,
			TimedAllDamageSmallBonus,
			TemporaryDamageBoost,
			TemporaryCoinBoost,
			PermanentDamageBoost,
			PermanentCoinBoost,
			PermanentCrystalBoost,
			SlugHammerAttribute,
			CoinMagnetAttribute,
			FingerOfSteelAttribute,
			CoinBagAttribute,
			RoyalScepterAttribute,
			HowiesWandAttribute,
			TempersMaskAttribute,
			SlugSprayAttribute,
			MightySpringAttribute,
			SpellbookAttribute,
			WusStaffAttribute,
			OomphBerryAttributeDamage,
			OomphBerryAttributeCooldown,
			GoldCompassAttribute,
			GenesHatAttribute,
			CursedCoilAttribute,
			KwincysWebAttribute,
			DiamondMagnetAttribute,
			CrystalFinderAttribute,
			VipBackpackDamageAttribute,
			VipBackpackCoinAttribute
		}
		/// <summary>
		/// rowNames[i] holds the text of the rowIds member whose value is i, so rowNames[67] is
		/// "Empty" and rowNames[100] is "VipBackpackCoinAttribute". Each string also equals the
		/// first constructor argument of the Rows.Add call at the same position. Entries must be
		/// added or removed at exactly the places the enum changes, or this correspondence shifts.
		/// </summary>
		public string[] rowNames = {
			"AllDamageSmallBonus"
			,"AllDamageMediumBonus"
			,"AllDamageLargeBonus"
			,"SingleDamageSmallBonus"
			,"SingleDamageMediumBonus"
			,"SingleDamagex7Bonus"
			,"SingleDamagex10Bonus"
			,"SingleDamagex15Bonus"
			,"SingleDamagex20Bonus"
			,"SingleDamagex25Bonus"
			,"SingleDamagex30Bonus"
			,"SingleDamagex40Bonus"
			,"SingleDamagex50Bonus"
			,"SingleDamagex80Bonus"
			,"SingleDamagex100Bonus"
			,"SingleDamageLetsGoBigBonus"
			,"SingleDamagex250Bonus"
			,"SingleDamagex300Bonus"
			,"SingleDamagex400Bonus"
			,"SingleDamagex500Bonus"
			,"SingleDamagex600Bonus"
			,"SingleDamagex800Bonus"
			,"SingleDamagex1000Bonus"
			,"SingleDamagex2000Bonus"
			,"SingleDamagex5000Bonus"
			,"SingleDamagex10000Bonus"
			,"SingleDamagex20000Bonus"
			,"TapDamageSmallBonus"
			,"TapDamageMediumBonus"
			,"TapDamageLargeBonus"
			,"TapDamageDPSSmallBonus"
			,"BossDamageSmallBonus"
			,"BossDamageMediumBonus"
			,"BossDamageLargeBonus"
			,"BossDurationSmallBonus"
			,"BossDurationMediumBonus"
			,"BossDurationLargeBonus"
			,"MitesDropSmallBonus"
			,"MitesDropMediumBonus"
			,"MitesDropLargeBonus"
			,"ItemDropSmallBonus"
			,"ItemDropMediumBonus"
			,"ItemDropLargeBonus"
			,"SingleAttackSpeedBonus"
			,"ColorAttackSpeedBonus"
			,"ColorDamageSmallBonus"
			,"ColorDamageMediumBonus"
			,"ColorDamageLargeBonus"
			,"ColorDamageSmallBonusGreen"
			,"ColorDamageMediumBonusGreen"
			,"ColorDamageLargeBonusGreen"
			,"ColorDamageSmallBonusPurple"
			,"ColorDamageMediumBonusPurple"
			,"ColorDamageLargeBonusPurple"
			,"ColorDamageSmallBonusRed"
			,"ColorDamageMediumBonusRed"
			,"ColorDamageLargeBonusRed"
			,"ColorDamageSmallBonusBlue"
			,"ColorDamageMediumBonusBlue"
			,"ColorDamageLargeBonusBlue"
			,"ColorDamageSmallBonusYellow"
			,"ColorDamageMediumBonusYellow"
			,"ColorDamageLargeBonusYellow"
			,"GreenColorDamageBonus"
			,"CooldownSpeedSmallBonus"
			,"CooldownSpeedMediumBonus"
			,"CooldownSpeedLargeBonus"
			,"Empty"
			,"HeroEvolution"
			,"RandomAnyTier"
			,"RandomTier1"
			,"RandomTier2"
			,"RandomTier3"
			,"RandomTier4"
			,"TimedAllDamageSmallBonus"
			,"TemporaryDamageBoost"
			,"TemporaryCoinBoost"
			,"PermanentDamageBoost"
			,"PermanentCoinBoost"
			,"PermanentCrystalBoost"
			,"SlugHammerAttribute"
			,"CoinMagnetAttribute"
			,"FingerOfSteelAttribute"
			,"CoinBagAttribute"
			,"RoyalScepterAttribute"
			,"HowiesWandAttribute"
			,"TempersMaskAttribute"
			,"SlugSprayAttribute"
			,"MightySpringAttribute"
			,"SpellbookAttribute"
			,"WusStaffAttribute"
			,"OomphBerryAttributeDamage"
			,"OomphBerryAttributeCooldown"
			,"GoldCompassAttribute"
			,"GenesHatAttribute"
			,"CursedCoilAttribute"
			,"KwincysWebAttribute"
			,"DiamondMagnetAttribute"
			,"CrystalFinderAttribute"
			,"VipBackpackDamageAttribute"
			,"VipBackpackCoinAttribute"
		};
		
		/// <summary>
		/// Holds the lazily built instance in its own nested type. Creation therefore waits until
		/// this type is first touched, and only the Instance getter touches it.
		/// </summary>
		private class NestedPassiveAbilities
		{ 
			/// <summary>
			/// An explicit static constructor, even an empty one, stops the compiler from marking
			/// the type beforefieldinit. The runtime then runs the field initializer below only on
			/// first access to the type, not at an earlier point of its choosing. Type
			/// initialization runs once per type, even when several threads reach it at the same
			/// moment.
			/// </summary>
			static NestedPassiveAbilities() { } 
			/// <summary>
			/// Created once by the type initializer. The nested class may call the private
			/// PassiveAbilities constructor because a nested type can see the private members of
			/// the type that encloses it. The whole constructor, with all 101 Rows.Add calls,
			/// finishes before this field can be read.
			/// </summary>
			internal static readonly PassiveAbilities instance = new PassiveAbilities();
		}
		
		/// <summary>
		/// Entry point for the table. The first call pays the cost of building every row, and later
		/// calls return the same object without any locking.
		/// </summary>
		public static PassiveAbilities Instance
		{
			get 
			{ 
				return NestedPassiveAbilities.instance; 
			}
		}

		/// <summary>
		/// Indexed by (int)rowIds, so the position of each element is what lookups depend on:
		/// Rows[0] is AllDamageSmallBonus and Rows[100] is VipBackpackCoinAttribute. Because this
		/// is a public field, any change made through one holder of Instance is seen by all of
		/// them. The mapping used by the lookup methods holds only while the order set by the
		/// constructor is kept.
		/// </summary>
		public List<PassiveAbilitiesRow> Rows = new List<PassiveAbilitiesRow>();
		
		/// <summary>
		/// Fills Rows in the exact order of the rowIds enum, so Rows.Count is 101 when it returns.
		/// Each row receives fifteen string arguments in a fixed column order. Since every argument
		/// is a string, the compiler cannot catch a value placed in the wrong column. Adding or
		/// editing a row therefore means matching the column layout of its neighbours by hand.
		/// </summary>
		private PassiveAbilities()
		{
			// The first argument repeats the rowIds member name and the matching rowNames entry.
			// The second is a category text shared by several rows: "AllDamage" appears again in
			// TimedAllDamageSmallBonus, TemporaryDamageBoost, PermanentDamageBoost and several
			// Attribute rows. The tenth argument is string.Empty here and holds a colour name only
			// in certain ColorDamage rows.
			Rows.Add(new PassiveAbilitiesRow(
							"AllDamageSmallBonus"
							,"AllDamage"
							,"1"
							,"1"
							,"0"
							,"All Fiends DPS {0}"
							,"All Fiends DPS {0}"
							,"ID_ABILITY_DESC_ALLDPS"
							,"ID_ABILITY_SHORT_DESC_ALLDPS"
							,string.Empty
							,"0"
							,"0"
							,"0.5"
							,"0.15"
							,"20"
							));
			// The three AllDamage tier rows differ only in the fourth argument, which is 1, 4 and
			// 9 for Small, Medium and Large. Every other column is identical, so a change meant
			// for the whole group must be made in all three calls.
			Rows.Add(new PassiveAbilitiesRow(
							"AllDamageMediumBonus"
							,"AllDamage"
							,"1"
							,"4"
							,"0"
							,"All Fiends DPS {0}"
							,"All Fiends DPS {0}"
							,"ID_ABILITY_DESC_ALLDPS"
							,"ID_ABILITY_SHORT_DESC_ALLDPS"
							,string.Empty
							,"0"
							,"0"
							,"0.5"
							,"0.15"
							,"20"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"AllDamageLargeBonus"
							,"AllDamage"
							,"1"
							,"9"
							,"0"
							,"All Fiends DPS {0}"
							,"All Fiends DPS {0}"
							,"ID_ABILITY_DESC_ALLDPS"
							,"ID_ABILITY_SHORT_DESC_ALLDPS"
							,string.Empty
							,"0"
							,"0"
							,"0.5"
							,"0.15"
							,"20"
							));
			// SingleDamage rows end with "0", "0.15", "1" where the AllDamage rows end with "0.5",
			// "0.15", "20". They also point to the HERODPS text keys instead of ALLDPS.
			Rows.Add(new PassiveAbilitiesRow(
							"SingleDamageSmallBonus"
							,"SingleDamage"
							,"1"
							,"1"
							,"0"
							,"This Fiend's DPS {0}"
							,"This Fiend's DPS {0}"
							,"ID_ABILITY_DESC_HERODPS"
							,"ID_ABILITY_SHORT_DESC_HERODPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"SingleDamageMediumBonus"
							,"SingleDamage"
							,"1"
							,"4"
							,"0"
							,"This Fiend's DPS {0}"
							,"This Fiend's DPS {0}"
							,"ID_ABILITY_DESC_HERODPS"
							,"ID_ABILITY_SHORT_DESC_HERODPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			// From this row on, each SingleDamagexN row carries N minus one as its fourth value:
			// x7 gives 6, x10 gives 9 and x20000 gives 19999. The row name and this value are
			// written separately, so editing one does not update the other.
			Rows.Add(new PassiveAbilitiesRow(
							"SingleDamagex7Bonus"
							,"SingleDamage"
							,"1"
							,"6"
							,"0"
							,"This Fiend's DPS {0}"
							,"This Fiend's DPS {0}"
							,"ID_ABILITY_DESC_HERODPS"
							,"ID_ABILITY_SHORT_DESC_HERODPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"SingleDamagex10Bonus"
							,"SingleDamage"
							,"1"
							,"9"
							,"0"
							,"This Fiend's DPS {0}"
							,"This Fiend's DPS {0}"
							,"ID_ABILITY_DESC_HERODPS"
							,"ID_ABILITY_SHORT_DESC_HERODPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"SingleDamagex15Bonus"
							,"SingleDamage"
							,"1"
							,"14"
							,"0"
							,"This Fiend's DPS {0}"
							,"This Fiend's DPS {0}"
							,"ID_ABILITY_DESC_HERODPS"
							,"ID_ABILITY_SHORT_DESC_HERODPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"SingleDamagex20Bonus"
							,"SingleDamage"
							,"1"
							,"19"
							,"0"
							,"This Fiend's DPS {0}"
							,"This Fiend's DPS {0}"
							,"ID_ABILITY_DESC_HERODPS"
							,"ID_ABILITY_SHORT_DESC_HERODPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"SingleDamagex25Bonus"
							,"SingleDamage"
							,"1"
							,"24"
							,"0"
							,"This Fiend's DPS {0}"
							,"This Fiend's DPS {0}"
							,"ID_ABILITY_DESC_HERODPS"
							,"ID_ABILITY_SHORT_DESC_HERODPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"SingleDamagex30Bonus"
							,"SingleDamage"
							,"1"
							,"29"
							,"0"
							,"This Fiend's DPS {0}"
							,"This Fiend's DPS {0}"
							,"ID_ABILITY_DESC_HERODPS"
							,"ID_ABILITY_SHORT_DESC_HERODPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"SingleDamagex40Bonus"
							,"SingleDamage"
							,"1"
							,"39"
							,"0"
							,"This Fiend's DPS {0}"
							,"This Fiend's DPS {0}"
							,"ID_ABILITY_DESC_HERODPS"
							,"ID_ABILITY_SHORT_DESC_HERODPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"SingleDamagex50Bonus"
							,"SingleDamage"
							,"1"
							,"49"
							,"0"
							,"This Fiend's DPS {0}"
							,"This Fiend's DPS {0}"
							,"ID_ABILITY_DESC_HERODPS"
							,"ID_ABILITY_SHORT_DESC_HERODPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"SingleDamagex80Bonus"
							,"SingleDamage"
							,"1"
							,"79"
							,"0"
							,"This Fiend's DPS {0}"
							,"This Fiend's DPS {0}"
							,"ID_ABILITY_DESC_HERODPS"
							,"ID_ABILITY_SHORT_DESC_HERODPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"SingleDamagex100Bonus"
							,"SingleDamage"
							,"1"
							,"99"
							,"0"
							,"This Fiend's DPS {0}"
							,"This Fiend's DPS {0}"
							,"ID_ABILITY_DESC_HERODPS"
							,"ID_ABILITY_SHORT_DESC_HERODPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			// SingleDamageLetsGoBigBonus sits between x100 and x250 and carries 199, which fits
			// the N minus one pattern for a multiplier of 200 between its neighbours' 99 and 249.
			// Its name contains no number, so this argument is the only place that figure appears.
			Rows.Add(new PassiveAbilitiesRow(
							"SingleDamageLetsGoBigBonus"
							,"SingleDamage"
							,"1"
							,"199"
							,"0"
							,"This Fiend's DPS {0}"
							,"This Fiend's DPS {0}"
							,"ID_ABILITY_DESC_HERODPS"
							,"ID_ABILITY_SHORT_DESC_HERODPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"SingleDamagex250Bonus"
							,"SingleDamage"
							,"1"
							,"249"
							,"0"
							,"This Fiend's DPS {0}"
							,"This Fiend's DPS {0}"
							,"ID_ABILITY_DESC_HERODPS"
							,"ID_ABILITY_SHORT_DESC_HERODPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"SingleDamagex300Bonus"
							,"SingleDamage"
							,"1"
							,"299"
							,"0"
							,"This Fiend's DPS {0}"
							,"This Fiend's DPS {0}"
							,"ID_ABILITY_DESC_HERODPS"
							,"ID_ABILITY_SHORT_DESC_HERODPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"SingleDamagex400Bonus"
							,"SingleDamage"
							,"1"
							,"399"
							,"0"
							,"This Fiend's DPS {0}"
							,"This Fiend's DPS {0}"
							,"ID_ABILITY_DESC_HERODPS"
							,"ID_ABILITY_SHORT_DESC_HERODPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"SingleDamagex500Bonus"
							,"SingleDamage"
							,"1"
							,"499"
							,"0"
							,"This Fiend's DPS {0}"
							,"This Fiend's DPS {0}"
							,"ID_ABILITY_DESC_HERODPS"
							,"ID_ABILITY_SHORT_DESC_HERODPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"SingleDamagex600Bonus"
							,"SingleDamage"
							,"1"
							,"599"
							,"0"
							,"This Fiend's DPS {0}"
							,"This Fiend's DPS {0}"
							,"ID_ABILITY_DESC_HERODPS"
							,"ID_ABILITY_SHORT_DESC_HERODPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"SingleDamagex800Bonus"
							,"SingleDamage"
							,"1"
							,"799"
							,"0"
							,"This Fiend's DPS {0}"
							,"This Fiend's DPS {0}"
							,"ID_ABILITY_DESC_HERODPS"
							,"ID_ABILITY_SHORT_DESC_HERODPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"SingleDamagex1000Bonus"
							,"SingleDamage"
							,"1"
							,"999"
							,"0"
							,"This Fiend's DPS {0}"
							,"This Fiend's DPS {0}"
							,"ID_ABILITY_DESC_HERODPS"
							,"ID_ABILITY_SHORT_DESC_HERODPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"SingleDamagex2000Bonus"
							,"SingleDamage"
							,"1"
							,"1999"
							,"0"
							,"This Fiend's DPS {0}"
							,"This Fiend's DPS {0}"
							,"ID_ABILITY_DESC_HERODPS"
							,"ID_ABILITY_SHORT_DESC_HERODPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"SingleDamagex5000Bonus"
							,"SingleDamage"
							,"1"
							,"4999"
							,"0"
							,"This Fiend's DPS {0}"
							,"This Fiend's DPS {0}"
							,"ID_ABILITY_DESC_HERODPS"
							,"ID_ABILITY_SHORT_DESC_HERODPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"SingleDamagex10000Bonus"
							,"SingleDamage"
							,"1"
							,"9999"
							,"0"
							,"This Fiend's DPS {0}"
							,"This Fiend's DPS {0}"
							,"ID_ABILITY_DESC_HERODPS"
							,"ID_ABILITY_SHORT_DESC_HERODPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"SingleDamagex20000Bonus"
							,"SingleDamage"
							,"1"
							,"19999"
							,"0"
							,"This Fiend's DPS {0}"
							,"This Fiend's DPS {0}"
							,"ID_ABILITY_DESC_HERODPS"
							,"ID_ABILITY_SHORT_DESC_HERODPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			// TapDamage rows step 1, 2, 3 rather than the 1, 4, 9 of the AllDamage rows. They
			// share the AllDamage tail of "0.5", "0.15", "20" and use one "Frenzy dmg {0}" text
			// for both display strings.
			Rows.Add(new PassiveAbilitiesRow(
							"TapDamageSmallBonus"
							,"TapDamage"
							,"1"
							,"1"
							,"0"
							,"Frenzy dmg {0}"
							,"Frenzy dmg {0}"
							,"ID_ABILITY_DESC_FRENZYDMG"
							,"ID_ABILITY_SHORT_DESC_FRENZYDMG"
							,string.Empty
							,"0"
							,"0"
							,"0.5"
							,"0.15"
							,"20"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"TapDamageMediumBonus"
							,"TapDamage"
							,"1"
							,"2"
							,"0"
							,"Frenzy dmg {0}"
							,"Frenzy dmg {0}"
							,"ID_ABILITY_DESC_FRENZYDMG"
							,"ID_ABILITY_SHORT_DESC_FRENZYDMG"
							,string.Empty
							,"0"
							,"0"
							,"0.5"
							,"0.15"
							,"20"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"TapDamageLargeBonus"
							,"TapDamage"
							,"1"
							,"3"
							,"0"
							,"Frenzy dmg {0}"
							,"Frenzy dmg {0}"
							,"ID_ABILITY_DESC_FRENZYDMG"
							,"ID_ABILITY_SHORT_DESC_FRENZYDMG"
							,string.Empty
							,"0"
							,"0"
							,"0.5"
							,"0.15"
							,"20"
							));
			// This is the only row whose category is TapDamageDPSBonus. Its fourth value, 0.01, is
			// far below the TapDamage rows above it. Its two display texts differ from each other,
			// where those rows repeat one text.
			Rows.Add(new PassiveAbilitiesRow(
							"TapDamageDPSSmallBonus"
							,"TapDamageDPSBonus"
							,"1"
							,"0.01"
							,"0"
							,"Frenzy dmg {0} of total DPS"
							,"Frenzy damage {0} DPS"
							,"ID_ABILITY_DESC_FRENZYDMG_TOTALDPS"
							,"ID_ABILITY_SHORT_DESC_FRENZYDMG_TOTALDPS"
							,string.Empty
							,"0"
							,"0"
							,"0.5"
							,"0.15"
							,"20"
							));
			// The sixth and seventh arguments are two separate templates. In the BossDamage rows
			// they differ, "DPS vs Boss {0}" against "Boss DPS {0}", while many other rows repeat
			// one text in both places. The values step 0.1, 0.2, 0.3.
			Rows.Add(new PassiveAbilitiesRow(
							"BossDamageSmallBonus"
							,"BossDamage"
							,"1"
							,"0.1"
							,"0"
							,"DPS vs Boss {0}"
							,"Boss DPS {0}"
							,"ID_ABILITY_DESC_BOSSDPS"
							,"ID_ABILITY_SHORT_DESC_BOSSDPS"
							,string.Empty
							,"0"
							,"0"
							,"0.5"
							,"0.15"
							,"20"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"BossDamageMediumBonus"
							,"BossDamage"
							,"1"
							,"0.2"
							,"0"
							,"DPS vs Boss {0}"
							,"Boss DPS {0}"
							,"ID_ABILITY_DESC_BOSSDPS"
							,"ID_ABILITY_SHORT_DESC_BOSSDPS"
							,string.Empty
							,"0"
							,"0"
							,"0.5"
							,"0.15"
							,"20"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"BossDamageLargeBonus"
							,"BossDamage"
							,"1"
							,"0.3"
							,"0"
							,"DPS vs Boss {0}"
							,"Boss DPS {0}"
							,"ID_ABILITY_DESC_BOSSDPS"
							,"ID_ABILITY_SHORT_DESC_BOSSDPS"
							,string.Empty
							,"0"
							,"0"
							,"0.5"
							,"0.15"
							,"20"
							));
			// BossDuration rows are the only ones with "0.6" in the thirteenth position and "100"
			// in the fifteenth. Their Small value is 0.05 while Medium and Large continue at 0.2
			// and 0.3, so the steps between tiers are not even.
			Rows.Add(new PassiveAbilitiesRow(
							"BossDurationSmallBonus"
							,"BossDuration"
							,"1"
							,"0.05"
							,"0"
							,"Boss duration {0}"
							,"Boss duration {0}"
							,"ID_ABILITY_DESC_BOSSDURATION"
							,"ID_ABILITY_SHORT_DESC_BOSSDURATION"
							,string.Empty
							,"0"
							,"0"
							,"0.6"
							,"0.15"
							,"100"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"BossDurationMediumBonus"
							,"BossDuration"
							,"1"
							,"0.2"
							,"0"
							,"Boss duration {0}"
							,"Boss duration {0}"
							,"ID_ABILITY_DESC_BOSSDURATION"
							,"ID_ABILITY_SHORT_DESC_BOSSDURATION"
							,string.Empty
							,"0"
							,"0"
							,"0.6"
							,"0.15"
							,"100"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"BossDurationLargeBonus"
							,"BossDuration"
							,"1"
							,"0.3"
							,"0"
							,"Boss duration {0}"
							,"Boss duration {0}"
							,"ID_ABILITY_DESC_BOSSDURATION"
							,"ID_ABILITY_SHORT_DESC_BOSSDURATION"
							,string.Empty
							,"0"
							,"0"
							,"0.6"
							,"0.15"
							,"100"
							));
			// MitesDrop rows step 0.1, 0.2, 0.3 with the AllDamage tail. The MitesDrop category is
			// used again by TemporaryCoinBoost, PermanentCoinBoost, CoinMagnetAttribute and
			// VipBackpackCoinAttribute.
			Rows.Add(new PassiveAbilitiesRow(
							"MitesDropSmallBonus"
							,"MitesDrop"
							,"1"
							,"0.1"
							,"0"
							,"Yellow mites {0}"
							,"Yellow mites {0}"
							,"ID_ABILITY_DESC_YELLOWMITES"
							,"ID_ABILITY_SHORT_DESC_YELLOWMITES"
							,string.Empty
							,"0"
							,"0"
							,"0.5"
							,"0.15"
							,"20"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"MitesDropMediumBonus"
							,"MitesDrop"
							,"1"
							,"0.2"
							,"0"
							,"Yellow mites {0}"
							,"Yellow mites {0}"
							,"ID_ABILITY_DESC_YELLOWMITES"
							,"ID_ABILITY_SHORT_DESC_YELLOWMITES"
							,string.Empty
							,"0"
							,"0"
							,"0.5"
							,"0.15"
							,"20"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"MitesDropLargeBonus"
							,"MitesDrop"
							,"1"
							,"0.3"
							,"0"
							,"Yellow mites {0}"
							,"Yellow mites {0}"
							,"ID_ABILITY_DESC_YELLOWMITES"
							,"ID_ABILITY_SHORT_DESC_YELLOWMITES"
							,string.Empty
							,"0"
							,"0"
							,"0.5"
							,"0.15"
							,"20"
							));
			// ItemDrop rows use the same 0.1, 0.2, 0.3 values and tail as the MitesDrop rows. The
			// ItemDrop category and its ITEMCHANCE keys are reused later by
			// DiamondMagnetAttribute.
			Rows.Add(new PassiveAbilitiesRow(
							"ItemDropSmallBonus"
							,"ItemDrop"
							,"1"
							,"0.1"
							,"0"
							,"Item chance{0}"
							,"Item chance {0}"
							,"ID_ABILITY_DESC_ITEMCHANCE"
							,"ID_ABILITY_SHORT_DESC_ITEMCHANCE"
							,string.Empty
							,"0"
							,"0"
							,"0.5"
							,"0.15"
							,"20"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"ItemDropMediumBonus"
							,"ItemDrop"
							,"1"
							,"0.2"
							,"0"
							,"Item chance{0}"
							,"Item chance {0}"
							,"ID_ABILITY_DESC_ITEMCHANCE"
							,"ID_ABILITY_SHORT_DESC_ITEMCHANCE"
							,string.Empty
							,"0"
							,"0"
							,"0.5"
							,"0.15"
							,"20"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"ItemDropLargeBonus"
							,"ItemDrop"
							,"1"
							,"0.3"
							,"0"
							,"Item chance{0}"
							,"Item chance {0}"
							,"ID_ABILITY_DESC_ITEMCHANCE"
							,"ID_ABILITY_SHORT_DESC_ITEMCHANCE"
							,string.Empty
							,"0"
							,"0"
							,"0.5"
							,"0.15"
							,"20"
							));
			// SingleAttackSpeedBonus and ColorAttackSpeedBonus both use 0.25 with the "0", "0.15",
			// "1" tail, and neither has a Medium or Large companion row.
			Rows.Add(new PassiveAbilitiesRow(
							"SingleAttackSpeedBonus"
							,"SingleAttackSpeed"
							,"1"
							,"0.25"
							,"0"
							,"Attack speed {0}"
							,"Attack speed {0}"
							,"ID_ABILITY_DESC_ATTACKSPEED"
							,"ID_ABILITY_SHORT_DESC_ATTACKSPEED"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			// This is the first template in the table with a placeholder other than {0}. The row
			// stores only the template text, so whatever code formats it must supply an argument
			// at position five.
			Rows.Add(new PassiveAbilitiesRow(
							"ColorAttackSpeedBonus"
							,"ColorAttackSpeed"
							,"1"
							,"0.25"
							,"0"
							,"{5} attack speed {0}"
							,"{5} attack speed {0}"
							,"ID_ABILITY_DESC_COLORATTACKSPEED"
							,"ID_ABILITY_SHORT_DESC_COLORATTACKSPEED"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			// These three ColorDamage rows leave the tenth argument empty and name no colour. The
			// fifteen rows after them repeat the same 1, 2, 3 values with Green, Purple, Red, Blue
			// or Yellow set, three rows per colour.
			Rows.Add(new PassiveAbilitiesRow(
							"ColorDamageSmallBonus"
							,"ColorDamage"
							,"1"
							,"1"
							,"0"
							,"{5} team damage {0}"
							,"{5} damage {0}"
							,"ID_ABILITY_DESC_COLORDAMAGE"
							,"ID_ABILITY_SHORT_DESC_COLORDAMAGE"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"ColorDamageMediumBonus"
							,"ColorDamage"
							,"1"
							,"2"
							,"0"
							,"{5} team damage {0}"
							,"{5} damage {0}"
							,"ID_ABILITY_DESC_COLORDAMAGE"
							,"ID_ABILITY_SHORT_DESC_COLORDAMAGE"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"ColorDamageLargeBonus"
							,"ColorDamage"
							,"1"
							,"3"
							,"0"
							,"{5} team damage {0}"
							,"{5} damage {0}"
							,"ID_ABILITY_DESC_COLORDAMAGE"
							,"ID_ABILITY_SHORT_DESC_COLORDAMAGE"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			// Each colour gets a Small, Medium and Large row in that order, and the colour name is
			// the only column that differs from the colourless rows above.
			// GetRow("ColorDamageMediumBonusRed") parses the name to its enum value and returns
			// whatever row sits at that index. Moving one of these calls without moving its enum
			// member and rowNames entry makes that lookup return a different row.
			Rows.Add(new PassiveAbilitiesRow(
							"ColorDamageSmallBonusGreen"
							,"ColorDamage"
							,"1"
							,"1"
							,"0"
							,"{5} team damage {0}"
							,"{5} damage {0}"
							,"ID_ABILITY_DESC_COLORDAMAGE"
							,"ID_ABILITY_SHORT_DESC_COLORDAMAGE"
							,"Green"
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"ColorDamageMediumBonusGreen"
							,"ColorDamage"
							,"1"
							,"2"
							,"0"
							,"{5} team damage {0}"
							,"{5} damage {0}"
							,"ID_ABILITY_DESC_COLORDAMAGE"
							,"ID_ABILITY_SHORT_DESC_COLORDAMAGE"
							,"Green"
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"ColorDamageLargeBonusGreen"
							,"ColorDamage"
							,"1"
							,"3"
							,"0"
							,"{5} team damage {0}"
							,"{5} damage {0}"
							,"ID_ABILITY_DESC_COLORDAMAGE"
							,"ID_ABILITY_SHORT_DESC_COLORDAMAGE"
							,"Green"
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"ColorDamageSmallBonusPurple"
							,"ColorDamage"
							,"1"
							,"1"
							,"0"
							,"{5} team damage {0}"
							,"{5} damage {0}"
							,"ID_ABILITY_DESC_COLORDAMAGE"
							,"ID_ABILITY_SHORT_DESC_COLORDAMAGE"
							,"Purple"
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"ColorDamageMediumBonusPurple"
							,"ColorDamage"
							,"1"
							,"2"
							,"0"
							,"{5} team damage {0}"
							,"{5} damage {0}"
							,"ID_ABILITY_DESC_COLORDAMAGE"
							,"ID_ABILITY_SHORT_DESC_COLORDAMAGE"
							,"Purple"
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"ColorDamageLargeBonusPurple"
							,"ColorDamage"
							,"1"
							,"3"
							,"0"
							,"{5} team damage {0}"
							,"{5} damage {0}"
							,"ID_ABILITY_DESC_COLORDAMAGE"
							,"ID_ABILITY_SHORT_DESC_COLORDAMAGE"
							,"Purple"
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"ColorDamageSmallBonusRed"
							,"ColorDamage"
							,"1"
							,"1"
							,"0"
							,"{5} team damage {0}"
							,"{5} damage {0}"
							,"ID_ABILITY_DESC_COLORDAMAGE"
							,"ID_ABILITY_SHORT_DESC_COLORDAMAGE"
							,"Red"
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"ColorDamageMediumBonusRed"
							,"ColorDamage"
							,"1"
							,"2"
							,"0"
							,"{5} team damage {0}"
							,"{5} damage {0}"
							,"ID_ABILITY_DESC_COLORDAMAGE"
							,"ID_ABILITY_SHORT_DESC_COLORDAMAGE"
							,"Red"
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"ColorDamageLargeBonusRed"
							,"ColorDamage"
							,"1"
							,"3"
							,"0"
							,"{5} team damage {0}"
							,"{5} damage {0}"
							,"ID_ABILITY_DESC_COLORDAMAGE"
							,"ID_ABILITY_SHORT_DESC_COLORDAMAGE"
							,"Red"
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"ColorDamageSmallBonusBlue"
							,"ColorDamage"
							,"1"
							,"1"
							,"0"
							,"{5} team damage {0}"
							,"{5} damage {0}"
							,"ID_ABILITY_DESC_COLORDAMAGE"
							,"ID_ABILITY_SHORT_DESC_COLORDAMAGE"
							,"Blue"
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"ColorDamageMediumBonusBlue"
							,"ColorDamage"
							,"1"
							,"2"
							,"0"
							,"{5} team damage {0}"
							,"{5} damage {0}"
							,"ID_ABILITY_DESC_COLORDAMAGE"
							,"ID_ABILITY_SHORT_DESC_COLORDAMAGE"
							,"Blue"
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"ColorDamageLargeBonusBlue"
							,"ColorDamage"
							,"1"
							,"3"
							,"0"
							,"{5} team damage {0}"
							,"{5} damage {0}"
							,"ID_ABILITY_DESC_COLORDAMAGE"
							,"ID_ABILITY_SHORT_DESC_COLORDAMAGE"
							,"Blue"
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"ColorDamageSmallBonusYellow"
							,"ColorDamage"
							,"1"
							,"1"
							,"0"
							,"{5} team damage {0}"
							,"{5} damage {0}"
							,"ID_ABILITY_DESC_COLORDAMAGE"
							,"ID_ABILITY_SHORT_DESC_COLORDAMAGE"
							,"Yellow"
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"ColorDamageMediumBonusYellow"
							,"ColorDamage"
							,"1"
							,"2"
							,"0"
							,"{5} team damage {0}"
							,"{5} damage {0}"
							,"ID_ABILITY_DESC_COLORDAMAGE"
							,"ID_ABILITY_SHORT_DESC_COLORDAMAGE"
							,"Yellow"
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"ColorDamageLargeBonusYellow"
							,"ColorDamage"
							,"1"
							,"3"
							,"0"
							,"{5} team damage {0}"
							,"{5} damage {0}"
							,"ID_ABILITY_DESC_COLORDAMAGE"
							,"ID_ABILITY_SHORT_DESC_COLORDAMAGE"
							,"Yellow"
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			// GreenColorDamageBonus is a ColorDamage row with the colour fixed to Green. It writes
			// "Green" into both templates instead of using {5}, and its fifteenth value, 400,
			// appears in no other row.
			Rows.Add(new PassiveAbilitiesRow(
							"GreenColorDamageBonus"
							,"ColorDamage"
							,"1"
							,"0.5"
							,"0"
							,"Green team damage {0}"
							,"Green damage {0}"
							,"ID_ABILITY_DESC_GREENDAMAGE"
							,"ID_ABILITY_SHORT_DESC_GREENDAMAGE"
							,"Green"
							,"0"
							,"0"
							,"0.5"
							,"0.15"
							,"400"
							));
			// CooldownSpeed rows rise in even steps of 0.25: 0.25, 0.5, 0.75.
			// OomphBerryAttributeCooldown later reuses this category with 0.01.
			Rows.Add(new PassiveAbilitiesRow(
							"CooldownSpeedSmallBonus"
							,"CooldownSpeed"
							,"1"
							,"0.25"
							,"0"
							,"Recharge speed {0}"
							,"Recharge speed {0}"
							,"ID_ABILITY_DESC_RECHARGESPEED"
							,"ID_ABILITY_SHORT_DESC_RECHARGESPEED"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"CooldownSpeedMediumBonus"
							,"CooldownSpeed"
							,"1"
							,"0.5"
							,"0"
							,"Recharge speed {0}"
							,"Recharge speed {0}"
							,"ID_ABILITY_DESC_RECHARGESPEED"
							,"ID_ABILITY_SHORT_DESC_RECHARGESPEED"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"CooldownSpeedLargeBonus"
							,"CooldownSpeed"
							,"1"
							,"0.75"
							,"0"
							,"Recharge speed {0}"
							,"Recharge speed {0}"
							,"ID_ABILITY_DESC_RECHARGESPEED"
							,"ID_ABILITY_SHORT_DESC_RECHARGESPEED"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			// The Empty row, at index 67, has category "None", a fourth value of 0 and "-" for
			// both templates. GetRow(rowIds.Empty) therefore returns a real row object rather than
			// null.
			Rows.Add(new PassiveAbilitiesRow(
							"Empty"
							,"None"
							,"1"
							,"0"
							,"0"
							,"-"
							,"-"
							,"ID_ABILITY_DESC_EMPTY"
							,"ID_ABILITY_SHORT_DESC_EMPTY"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			// HeroEvolution's two templates contain no placeholder and its fourth value is 0.
			// Apart from its name, category and text keys, its columns match the Empty row.
			Rows.Add(new PassiveAbilitiesRow(
							"HeroEvolution"
							,"Evolution"
							,"1"
							,"0"
							,"0"
							,"x10000 DPS"
							,"x100000 DPS"
							,"ID_ABILITY_DESC_HEROEVOLUTION"
							,"ID_ABILITY_SHORT_DESC_HEROEVOLUTION"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			// The five Randomized rows differ in the third argument: "0" for RandomAnyTier and "1"
			// to "4" for RandomTier1 to RandomTier4, matching the tier named in each long text.
			// Every other row in the table has "1" in that position.
			Rows.Add(new PassiveAbilitiesRow(
							"RandomAnyTier"
							,"Randomized"
							,"0"
							,"0"
							,"0"
							,"Random ability from any valid tier"
							,"Random"
							,"ID_ABILITY_DESC_RANDOM"
							,"ID_ABILITY_SHORT_DESC_RANDOM"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			// RandomTier1 through RandomTier4 sit at indexes 70 to 73 and share the short text
			// "Random". Only the third argument and the long text tell them apart.
			Rows.Add(new PassiveAbilitiesRow(
							"RandomTier1"
							,"Randomized"
							,"1"
							,"0"
							,"0"
							,"Random ability from tier 1"
							,"Random"
							,"ID_ABILITY_DESC_RANDOM"
							,"ID_ABILITY_SHORT_DESC_RANDOM"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"RandomTier2"
							,"Randomized"
							,"2"
							,"0"
							,"0"
							,"Random ability from tier 2"
							,"Random"
							,"ID_ABILITY_DESC_RANDOM"
							,"ID_ABILITY_SHORT_DESC_RANDOM"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"RandomTier3"
							,"Randomized"
							,"3"
							,"0"
							,"0"
							,"Random ability from tier 3"
							,"Random"
							,"ID_ABILITY_DESC_RANDOM"
							,"ID_ABILITY_SHORT_DESC_RANDOM"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"RandomTier4"
							,"Randomized"
							,"4"
							,"0"
							,"0"
							,"Random ability from tier 4"
							,"Random"
							,"ID_ABILITY_DESC_RANDOM"
							,"ID_ABILITY_SHORT_DESC_RANDOM"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			// TimedAllDamageSmallBonus is the only row whose eleventh argument is non-zero, at
			// "60". Apart from that and its 0.2 value, it copies the templates, keys and tail of
			// the AllDamage rows.
			Rows.Add(new PassiveAbilitiesRow(
							"TimedAllDamageSmallBonus"
							,"AllDamage"
							,"1"
							,"0.2"
							,"0"
							,"All Fiends DPS {0}"
							,"All Fiends DPS {0}"
							,"ID_ABILITY_DESC_ALLDPS"
							,"ID_ABILITY_SHORT_DESC_ALLDPS"
							,string.Empty
							,"60"
							,"0"
							,"0.5"
							,"0.15"
							,"20"
							));
			// The five boost rows from here through PermanentCrystalBoost set both the fourth and
			// fifth arguments to 2 and use "{2}x" templates. They end with three zeros, while
			// every other row has "0.15" in the fourteenth position.
			Rows.Add(new PassiveAbilitiesRow(
							"TemporaryDamageBoost"
							,"AllDamage"
							,"1"
							,"2"
							,"2"
							,"{2}x All Damage"
							,"{2}x All Damage"
							,"ID_ABILITY_DESC_ALLDAMAGE_ADDITIVE"
							,"ID_ABILITY_SHORT_DESC_ALLDAMAGE"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0"
							,"0"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"TemporaryCoinBoost"
							,"MitesDrop"
							,"1"
							,"2"
							,"2"
							,"{2}x All Coins"
							,"{2}x All Coins"
							,"ID_ABILITY_DESC_ALLCOINS_ADDITIVE"
							,"ID_ABILITY_SHORT_DESC_ALLCOINS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0"
							,"0"
							));
			// PermanentDamageBoost matches TemporaryDamageBoost in category, values and templates.
			// Only its name and its long-text key differ: ID_ABILITY_DESC_ALLDAMAGE rather than
			// the _ADDITIVE key. PermanentCoinBoost and TemporaryCoinBoost follow the same
			// pattern.
			Rows.Add(new PassiveAbilitiesRow(
							"PermanentDamageBoost"
							,"AllDamage"
							,"1"
							,"2"
							,"2"
							,"{2}x All Damage"
							,"{2}x All Damage"
							,"ID_ABILITY_DESC_ALLDAMAGE"
							,"ID_ABILITY_SHORT_DESC_ALLDAMAGE"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0"
							,"0"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"PermanentCoinBoost"
							,"MitesDrop"
							,"1"
							,"2"
							,"2"
							,"{2}x All Coins"
							,"{2}x All Coins"
							,"ID_ABILITY_DESC_ALLCOINS"
							,"ID_ABILITY_SHORT_DESC_ALLCOINS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0"
							,"0"
							));
			// The CrystalDrop category appears only here and in CrystalFinderAttribute, and the
			// two rows share the ALLCRYSTALS text keys.
			Rows.Add(new PassiveAbilitiesRow(
							"PermanentCrystalBoost"
							,"CrystalDrop"
							,"1"
							,"2"
							,"2"
							,"{2}x All Crystals"
							,"{2}x All Damage"
							,"ID_ABILITY_DESC_ALLCRYSTALS"
							,"ID_ABILITY_SHORT_DESC_ALLCRYSTALS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0"
							,"0"
							));
			// From here, each Attribute row sets the fourth and fifth arguments to the same number
			// and uses the "0", "0.15", "1" tail. Many reuse the categories and text keys of the
			// earlier bonus rows. CoinBag, SlugSpray, Spellbook, WusStaff, GoldCompass and
			// CursedCoil introduce categories that appear nowhere else in the table.
			Rows.Add(new PassiveAbilitiesRow(
							"SlugHammerAttribute"
							,"AllDamage"
							,"1"
							,"0.1"
							,"0.1"
							,"All Fiends DPS {0}"
							,"All Fiends DPS {0}"
							,"ID_ABILITY_DESC_ALLDPS"
							,"ID_ABILITY_SHORT_DESC_ALLDPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"CoinMagnetAttribute"
							,"MitesDrop"
							,"1"
							,"0.1"
							,"0.1"
							,"Yellow mites {0}"
							,"Yellow mites {0}"
							,"ID_ABILITY_DESC_YELLOWMITES"
							,"ID_ABILITY_SHORT_DESC_YELLOWMITES"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"FingerOfSteelAttribute"
							,"TapDamage"
							,"1"
							,"0.1"
							,"0.1"
							,"Frenzy dmg {0}"
							,"Frenzy dmg {0}"
							,"ID_ABILITY_DESC_FRENZYDMG"
							,"ID_ABILITY_SHORT_DESC_FRENZYDMG"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			// OfflineMites appears only in this row, with its own OFFLINEMITES keys and 0.1 in
			// both value columns.
			Rows.Add(new PassiveAbilitiesRow(
							"CoinBagAttribute"
							,"OfflineMites"
							,"1"
							,"0.1"
							,"0.1"
							,"Offline mites {0}"
							,"Offline mites {0}"
							,"ID_ABILITY_DESC_OFFLINEMITES"
							,"ID_ABILITY_SHORT_DESC_OFFLINEMITES"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"RoyalScepterAttribute"
							,"BossDamage"
							,"1"
							,"0.1"
							,"0.1"
							,"DPS vs Boss {0}"
							,"Boss DPS {0}"
							,"ID_ABILITY_DESC_BOSSDPS"
							,"ID_ABILITY_SHORT_DESC_BOSSDPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			// HowiesWand, TempersMask, GenesHat and KwincysWeb are ColorDamage rows that set a
			// colour in the tenth argument (Blue, Green, Green and Yellow), like the coloured tier
			// rows above. Each uses 0.1 instead of 1, 2 or 3.
			Rows.Add(new PassiveAbilitiesRow(
							"HowiesWandAttribute"
							,"ColorDamage"
							,"1"
							,"0.1"
							,"0.1"
							,"{5} team damage {0}"
							,"{5} damage {0}"
							,"ID_ABILITY_DESC_COLORDAMAGE"
							,"ID_ABILITY_SHORT_DESC_COLORDAMAGE"
							,"Blue"
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"TempersMaskAttribute"
							,"ColorDamage"
							,"1"
							,"0.1"
							,"0.1"
							,"{5} team damage {0}"
							,"{5} damage {0}"
							,"ID_ABILITY_DESC_COLORDAMAGE"
							,"ID_ABILITY_SHORT_DESC_COLORDAMAGE"
							,"Green"
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			// SlugSprayAttribute and CursedCoilAttribute are the only rows with negative values,
			// -0.01 in both the fourth and fifth positions. Their categories,
			// NormalEnemyHealthMultiplier and BossEnemyHealthMultiplier, each appear only once.
			Rows.Add(new PassiveAbilitiesRow(
							"SlugSprayAttribute"
							,"NormalEnemyHealthMultiplier"
							,"1"
							,"-0.01"
							,"-0.01"
							,"Slug health {0}"
							,"Slug health {0}"
							,"ID_ABILITY_DESC_SLUGHEALTH"
							,"ID_ABILITY_SHORT_DESC_SLUGHEALTH"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			// MightySpringAttribute is a ColorAttackSpeed row with no colour set, like
			// ColorAttackSpeedBonus, and uses 0.01 where that row uses 0.25.
			Rows.Add(new PassiveAbilitiesRow(
							"MightySpringAttribute"
							,"ColorAttackSpeed"
							,"1"
							,"0.01"
							,"0.01"
							,"{5} attack speed {0}"
							,"{5} attack speed {0}"
							,"ID_ABILITY_DESC_COLORATTACKSPEED"
							,"ID_ABILITY_SHORT_DESC_COLORATTACKSPEED"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"SpellbookAttribute"
							,"ColorPowerDamage"
							,"1"
							,"0.1"
							,"0.1"
							,"Color power damage {0}"
							,"Color power damage {0}"
							,"ID_ABILITY_DESC_COLORPOWERDAMAGE"
							,"ID_ABILITY_SHORT_DESC_COLORPOWERDAMAGE"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"WusStaffAttribute"
							,"CriticalTapChance"
							,"1"
							,"0.01"
							,"0.01"
							,"Critical tap chance {0}"
							,"Critical tap chance {0}"
							,"ID_ABILITY_DESC_CRITICALTAP"
							,"ID_ABILITY_SHORT_DESC_CRITICALTAP"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			// Two rows share the OomphBerry prefix: this AllDamage row at 0.1 and the
			// CooldownSpeed row after it at 0.01. They have separate rowIds members with values 91
			// and 92.
			Rows.Add(new PassiveAbilitiesRow(
							"OomphBerryAttributeDamage"
							,"AllDamage"
							,"1"
							,"0.1"
							,"0.1"
							,"All Fiends DPS {0}"
							,"All Fiends DPS {0}"
							,"ID_ABILITY_DESC_ALLDPS"
							,"ID_ABILITY_SHORT_DESC_ALLDPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"OomphBerryAttributeCooldown"
							,"CooldownSpeed"
							,"1"
							,"0.01"
							,"0.01"
							,"Recharge speed {0}"
							,"Recharge speed {0}"
							,"ID_ABILITY_DESC_RECHARGESPEED"
							,"ID_ABILITY_SHORT_DESC_RECHARGESPEED"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"GoldCompassAttribute"
							,"TreasureChance"
							,"1"
							,"0.1"
							,"0.1"
							,"Treasure chance {0}"
							,"Treasure chance {0}"
							,"ID_ABILITY_DESC_TREASURECHANCE"
							,"ID_ABILITY_SHORT_DESC_TREASURECHANCE"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"GenesHatAttribute"
							,"ColorDamage"
							,"1"
							,"0.1"
							,"0.1"
							,"{5} team damage {0}"
							,"{5} damage {0}"
							,"ID_ABILITY_DESC_COLORDAMAGE"
							,"ID_ABILITY_SHORT_DESC_COLORDAMAGE"
							,"Green"
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"CursedCoilAttribute"
							,"BossEnemyHealthMultiplier"
							,"1"
							,"-0.01"
							,"-0.01"
							,"Boss health {0}"
							,"Boss health {0}"
							,"ID_ABILITY_DESC_BOSSHEALTH"
							,"ID_ABILITY_SHORT_DESC_BOSSHEALTH"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"KwincysWebAttribute"
							,"ColorDamage"
							,"1"
							,"0.1"
							,"0.1"
							,"{5} team damage {0}"
							,"{5} damage {0}"
							,"ID_ABILITY_DESC_COLORDAMAGE"
							,"ID_ABILITY_SHORT_DESC_COLORDAMAGE"
							,"Yellow"
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"DiamondMagnetAttribute"
							,"ItemDrop"
							,"1"
							,"0.1"
							,"0.1"
							,"Item chance{0}"
							,"Item chance {0}"
							,"ID_ABILITY_DESC_ITEMCHANCE"
							,"ID_ABILITY_SHORT_DESC_ITEMCHANCE"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			// CrystalFinderAttribute shares the CrystalDrop category and ALLCRYSTALS keys with
			// PermanentCrystalBoost. It uses the "Crystals {0}" template and 0.1 values instead of
			// "{2}x" and 2.
			Rows.Add(new PassiveAbilitiesRow(
							"CrystalFinderAttribute"
							,"CrystalDrop"
							,"1"
							,"0.1"
							,"0.1"
							,"Crystals {0}"
							,"Crystals {0}"
							,"ID_ABILITY_DESC_ALLCRYSTALS"
							,"ID_ABILITY_SHORT_DESC_ALLCRYSTALS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			Rows.Add(new PassiveAbilitiesRow(
							"VipBackpackDamageAttribute"
							,"AllDamage"
							,"1"
							,"0.1"
							,"0.1"
							,"All Fiends DPS {0}"
							,"All Fiends DPS {0}"
							,"ID_ABILITY_DESC_ALLDPS"
							,"ID_ABILITY_SHORT_DESC_ALLDPS"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
			// This call brings Rows.Count to 101, so GetRow(rowIds.VipBackpackCoinAttribute) reads
			// Rows[100]. Both VipBackpack rows reuse existing categories: AllDamage for damage and
			// MitesDrop here.
			Rows.Add(new PassiveAbilitiesRow(
							"VipBackpackCoinAttribute"
							,"MitesDrop"
							,"1"
							,"0.1"
							,"0.1"
							,"Yellow mites {0}"
							,"Yellow mites {0}"
							,"ID_ABILITY_DESC_YELLOWMITES"
							,"ID_ABILITY_SHORT_DESC_YELLOWMITES"
							,string.Empty
							,"0"
							,"0"
							,"0"
							,"0.15"
							,"1"
							));
		}
		
		/// <summary>
		/// Looks up a row by its rowIds member name and returns it as IGoogle2uRow. Enum.Parse is
		/// called without the ignoreCase flag, so it is case-sensitive: "Empty" gives 67 and
		/// Rows[67], while "empty" fails. A null name throws ArgumentNullException, which derives
		/// from ArgumentException and is caught below like any other parse failure.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString) 
		{
			// Stays null unless both the parse and the index step succeed, so callers must check
			// the result for null.
			IGoogle2uRow row = null;
			
			try 
			{
				// Enum.Parse also accepts a numeric string. "5" yields value 5 and so Rows[5],
				// SingleDamagex7Bonus. A number with no matching member, such as "500", still
				// parses.
				rowIds id = (rowIds)System.Enum.Parse(typeof(rowIds), in_RowString);
				// For a parsed value outside 0 to 100, the List indexer throws
				// ArgumentOutOfRangeException. That is a subclass of ArgumentException, so the
				// catch below takes it as well and the method returns null.
				row = Rows[(int)id];
			}
			catch (System.ArgumentException)
			{
				// The same message text is logged whichever of the two steps threw.
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			
			return row;
		}
		
		/// <summary>
		/// Typed lookup with no parsing: the enum value is the list index, so rowIds.HeroEvolution
		/// (68) returns Rows[68]. The result is typed as IGoogle2uRow for code that works through
		/// the interface.
		/// </summary>
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow row = null;
			
			try 
			{
				// Every defined member, from 0 to 100, falls inside the list the constructor
				// built.
				row = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException e)
			{
			    Debug.LogError(in_RowID + " not found: " + e.Message);
			}
				
			return row;
		}

		/// <summary>
		/// Uses the same indexing as the enum overload of GetGenRow but returns the concrete
		/// PassiveAbilitiesRow, so callers need no cast. For example, GetRow(rowIds.RandomTier3)
		/// gives Rows[72], the row whose third argument is "3".
		/// </summary>
		public PassiveAbilitiesRow GetRow(rowIds in_RowID)
		{
			PassiveAbilitiesRow row = null;
			
			try 
			{
				// The cast is the whole lookup, and no search by name takes place. A correct
				// result depends only on Rows keeping the order of the enum.
				row = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException e)
			{
			    Debug.LogError(in_RowID + " not found: " + e.Message);
			}
				
			return row;
		}
		
		/// <summary>
		/// String form of GetRow: parses the name exactly as the string overload of GetGenRow does,
		/// with the same case-sensitivity, numeric-string and null handling.
		/// GetRow("CooldownSpeedMediumBonus") parses to 65 and returns Rows[65].
		/// </summary>
		public PassiveAbilitiesRow GetRow(string in_RowString) 
		{
			PassiveAbilitiesRow row = null;
			
			try 
			{
				rowIds id = (rowIds)System.Enum.Parse(typeof(rowIds), in_RowString);
				// A parsed value outside 0 to 100 throws ArgumentOutOfRangeException here, which
				// the ArgumentException catch below also takes.
				row = Rows[(int)id];
			}
			catch (System.ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			
			// Null after any caught failure. On success it is the shared row object held in Rows,
			// which every other caller of the same lookup also receives.
			return row;
		}
	}
}
