/*
 * Holds a fixed in-memory table of 42 bundle offer rows, built once as a lazily created single
 * instance and read through lookup methods. The private constructor appends one BundlesRow per
 * rowIds member, in enum order, and passes every column as a string, so any conversion of those
 * values happens inside BundlesRow. Callers reach the table through Instance, then fetch a row
 * either by enum value or by its name as text; both paths turn the key into an integer index into
 * Rows. That scheme works only while the order of the Rows.Add calls, the rowIds values and the
 * rowNames entries stay aligned.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
    /// <summary>
    /// Sealed, with only a private constructor, so the object handed out by Instance is the only
    /// Bundles there is, and every lookup method reads that object's Rows list.
    /// </summary>
    public sealed class Bundles : IGoogle2uDB
    {
        /// <summary>
        /// Each member's numeric value is the position of its row in Rows and of its name in
        /// rowNames, running 0 to 41 with no gaps. The lookups cast the member straight to int and
        /// use it as a list index, so inserting, removing or reordering a member without moving the
        /// matching Rows.Add call makes lookups return the wrong row.
        /// </summary>
        public enum rowIds
        {
            /// <summary>
            /// StarterBundle through StarterBundle010 (0 to 3) all carry StarterBundle as their
            /// sixth column, which groups them in the table.
            /// </summary>
            StarterBundle = 0,
            StarterBundle003 = 1,
            StarterBundle005 = 2,
            StarterBundle010 = 3,
            /// <summary>
            /// Values 4 to 10 are the seven BasicBundles rows. In the constructor their eighth,
            /// ninth and tenth columns each repeat the tier position 0 to 6, so BasicBundleTier4
            /// (7) has "3", "3", "3".
            /// </summary>
            BasicBundleTier1NoHoper = 4,
            BasicBundleTier2 = 5,
            BasicBundleTier3 = 6,
            BasicBundleTier4 = 7,
            BasicBundleTier5 = 8,
            BasicBundleTier6 = 9,
            BasicBundleTier7BundleBuyer = 10,
            /// <summary>
            /// Values 11 to 14 share the BlackFridayCyberMondayBundles group, and they are the only
            /// rows whose twenty-fifth column is empty.
            /// </summary>
            BlackFridayBundleLow = 11,
            BlackFridayBundleHigh = 12,
            CyberMondayBundleLow = 13,
            CyberMondayBundleHigh = 14,
            /// <summary>
            /// Values 15 to 21 form the EventArtifactBundleSlugsInSpace group. The three Bundle1
            /// variants all have "0" in column 8, while Bundle2 to Bundle5 count up from 1 to 4.
            /// </summary>
            SlugsInSpaceBundle1Regular = 15,
            SlugsInSpaceBundle1HalfOff = 16,
            SlugsInSpaceBundle1LastChance = 17,
            SlugsInSpaceBundle2 = 18,
            SlugsInSpaceBundle3 = 19,
            SlugsInSpaceBundle4 = 20,
            SlugsInSpaceBundle5 = 21,
            /// <summary>
            /// NewYearBundle1 and NewYearBundle2 differ in their final column, which is
            /// NewYearBundle in the first and NewYearBundleFollowup in the second.
            /// </summary>
            NewYearBundle1 = 22,
            NewYearBundle2 = 23,
            /// <summary>
            /// Values 24 to 30 mirror the SlugsInSpace rows one for one and reuse most of their
            /// text keys.
            /// </summary>
            TheHillsHaveIceBundle1Regular = 24,
            TheHillsHaveIceBundle1HalfOff = 25,
            TheHillsHaveIceBundle1LastChance = 26,
            TheHillsHaveIceBundle2 = 27,
            TheHillsHaveIceBundle3 = 28,
            TheHillsHaveIceBundle4 = 29,
            TheHillsHaveIceBundle5 = 30,
            /// <summary>
            /// Values 31 to 41 are the only rows with the thirteenth and fourteenth columns filled.
            /// Each member named "Extra", "Repeat", "Second" or "Third" names another row in its
            /// fifteenth column.
            /// </summary>
            LunarPackCheap = 31,
            LunarPackCheapExtra = 32,
            LunarPackMid = 33,
            LunarPackMidExtra = 34,
            LunarPackUltimate = 35,
            LunarPackUltimateExtra = 36,
            GroundhogBundleFirst = 37,
            GroundhogBundleRepeat = 38,
            /// <summary>
            /// ValentineBundleFirst to ValentineBundleThird (39 to 41) share the BundlesFeb2017
            /// group with the six Lunar packs.
            /// </summary>
            ValentineBundleFirst = 39,
            ValentineBundleSecond = 40,
            ValentineBundleThird = 41,
        }

        /// <summary>
        /// Lists the names in the same order as rowIds, so rowNames[(int)rowIds.NewYearBundle2] is
        /// "NewYearBundle2" at index 23. Each string is also the exact text that Enum.Parse accepts
        /// in the string lookups below. Nothing in this class reads the array itself.
        /// </summary>
        public string[] rowNames = new string[] {
            "StarterBundle",
            "StarterBundle003",
            "StarterBundle005",
            "StarterBundle010",
            "BasicBundleTier1NoHoper",
            "BasicBundleTier2",
            "BasicBundleTier3",
            "BasicBundleTier4",
            "BasicBundleTier5",
            "BasicBundleTier6",
            "BasicBundleTier7BundleBuyer",
            "BlackFridayBundleLow",
            "BlackFridayBundleHigh",
            "CyberMondayBundleLow",
            "CyberMondayBundleHigh",
            "SlugsInSpaceBundle1Regular",
            "SlugsInSpaceBundle1HalfOff",
            "SlugsInSpaceBundle1LastChance",
            "SlugsInSpaceBundle2",
            "SlugsInSpaceBundle3",
            "SlugsInSpaceBundle4",
            "SlugsInSpaceBundle5",
            "NewYearBundle1",
            "NewYearBundle2",
            "TheHillsHaveIceBundle1Regular",
            "TheHillsHaveIceBundle1HalfOff",
            "TheHillsHaveIceBundle1LastChance",
            "TheHillsHaveIceBundle2",
            "TheHillsHaveIceBundle3",
            "TheHillsHaveIceBundle4",
            "TheHillsHaveIceBundle5",
            "LunarPackCheap",
            "LunarPackCheapExtra",
            "LunarPackMid",
            "LunarPackMidExtra",
            "LunarPackUltimate",
            "LunarPackUltimateExtra",
            "GroundhogBundleFirst",
            "GroundhogBundleRepeat",
            "ValentineBundleFirst",
            "ValentineBundleSecond",
            "ValentineBundleThird",
        };

        /// <summary>
        /// Filled once by the constructor with 42 rows. The lookups index it directly, so adding or
        /// removing entries from outside shifts every later index away from its rowIds value.
        /// </summary>
        public List<BundlesRow> Rows = new List<BundlesRow>();

        /// <summary>
        /// Holds the single instance. Its field is touched only through Instance, so the table is
        /// built the first time Instance is read, not when Bundles is first referenced.
        /// </summary>
        private class NestedBundles
        {
            /// <summary>
            /// An explicit static constructor, even an empty one, keeps the runtime from running
            /// the field initializer early. The Bundles constructor therefore waits until
            /// NestedBundles.instance is first read.
            /// </summary>
            static NestedBundles() {}
            /// <summary>
            /// The runtime runs this initializer once per application domain, so all 42 Rows.Add
            /// calls happen a single time and every caller shares the result.
            /// </summary>
            internal static readonly Bundles instance = new Bundles();
        }

        /// <summary>
        /// Private so that only NestedBundles can create the table. Each Rows.Add below must stay
        /// at the position given by its rowIds value.
        /// </summary>
        private Bundles()
        {
            // Each row passes thirty strings. Column 1 is the row's own name and column 6 is a
            // group name shared by related rows. Columns 16 and 17 hold identifiers, columns 20 to
            // 25 hold text keys, and columns 26 to 30 hold names such as Bundle_Illustration and
            // StarterBundlePopup. What the numeric columns mean is left to BundlesRow.
            Rows.Add (new BundlesRow("StarterBundle", "FALSE", "1", "5", "1", "StarterBundle", "TRUE", "1", "0", "6", "10080", "0", "", "", "", "forever.iap_bundle_starter_p006_t006", "forever.iap_gem_p010_t010", "", "", "ID_BUNDLE_NAME_STARTER", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_HEADER_FANTASTIC", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_MASSIVE_SAVINGS", "ID_BUNDLE_DAY_OF_COINS", "Bundle_Illustration", "Bundle_Banner_Generic", "StarterBundlePopup", "StarterBundleBanner", "StarterBundle"));
            // StarterBundle003 and StarterBundle010 are the only rows with columns 18 and 19
            // filled. Both use StarterBundlePriceRnd2 followed by their own row name, and every
            // other row passes empty strings there.
            Rows.Add (new BundlesRow("StarterBundle003", "TRUE", "1", "5", "1", "StarterBundle", "TRUE", "0", "0", "6", "10080", "0", "", "", "", "forever.iap_bundle_starter_p003_t003", "forever.iap_gem_p005_t005", "StarterBundlePriceRnd2", "StarterBundle003", "ID_BUNDLE_NAME_STARTER", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_HEADER_FANTASTIC", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_MASSIVE_SAVINGS", "ID_BUNDLE_DAY_OF_COINS", "Bundle_Illustration", "Bundle_Banner_Generic", "StarterBundlePopup", "StarterBundleBanner", "StarterBundle"));
            // Within the starter group, column 2 alternates: StarterBundle and StarterBundle005
            // have "FALSE", while StarterBundle003 and StarterBundle010 have "TRUE".
            Rows.Add (new BundlesRow("StarterBundle005", "FALSE", "1", "5", "1", "StarterBundle", "TRUE", "1", "0", "6", "10080", "0", "", "", "", "forever.iap_bundle_starter_p005_t005", "forever.iap_gem_p010_t010", "", "", "ID_BUNDLE_NAME_STARTER", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_HEADER_FANTASTIC", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_MASSIVE_SAVINGS", "ID_BUNDLE_DAY_OF_COINS", "Bundle_Illustration", "Bundle_Banner_Generic", "StarterBundlePopup", "StarterBundleBanner", "StarterBundle"));
            // Unlike the other starter rows, this one has "2" in column 8 and
            // ID_BUNDLE_THREE_DAYS_OF_COINS in column 25.
            Rows.Add (new BundlesRow("StarterBundle010", "TRUE", "1", "5", "1", "StarterBundle", "TRUE", "2", "0", "6", "10080", "0", "", "", "", "forever.iap_bundle_starter_p010_t010", "forever.iap_gem_p020_t020", "StarterBundlePriceRnd2", "StarterBundle010", "ID_BUNDLE_NAME_STARTER", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_HEADER_FANTASTIC", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_MASSIVE_SAVINGS", "ID_BUNDLE_THREE_DAYS_OF_COINS", "Bundle_Illustration", "Bundle_Banner_Generic", "StarterBundlePopup", "StarterBundleBanner", "StarterBundle"));
            // Column 5 is "10" only in the seven BasicBundles rows; the starter rows use "1" and
            // all later rows use "0". All seven BasicBundles rows have "2880" and "1440" in
            // columns 11 and 12.
            Rows.Add (new BundlesRow("BasicBundleTier1NoHoper", "TRUE", "0", "5", "10", "BasicBundles", "TRUE", "0", "0", "0", "2880", "1440", "", "", "", "forever.iap_bundle_basic0_p003_t003", "forever.iap_gem_p020_t020", "", "", "ID_BUNDLE_NAME_0", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_HEADER_GREAT", "ID_BUNDLE_NX_VALUE", "ID_BUNDLE_SUPER_DEAL", "ID_BUNDLE_THREE_DAYS_OF_COINS", "Bundle_Illustration", "Bundle_Banner_Generic", "BasicBundlePopup", "BasicBundleBanner", "BasicBundle"));
            // From tier to tier the header key alternates between ID_BUNDLE_HEADER_GREAT and
            // ID_BUNDLE_HEADER_FANTASTIC. Column 24 alternates in step between
            // ID_BUNDLE_SUPER_DEAL and ID_BUNDLE_MASSIVE_SAVINGS, so odd tiers pair GREAT with
            // SUPER_DEAL.
            Rows.Add (new BundlesRow("BasicBundleTier2", "TRUE", "0", "5", "10", "BasicBundles", "TRUE", "1", "1", "1", "2880", "1440", "", "", "", "forever.iap_bundle_basic1_p005_t005", "forever.iap_gem_p020_t020", "", "", "ID_BUNDLE_NAME_1", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_HEADER_FANTASTIC", "ID_BUNDLE_NX_VALUE", "ID_BUNDLE_MASSIVE_SAVINGS", "ID_BUNDLE_THREE_DAYS_OF_COINS", "Bundle_Illustration", "Bundle_Banner_Generic", "BasicBundlePopup", "BasicBundleBanner", "BasicBundle"));
            Rows.Add (new BundlesRow("BasicBundleTier3", "TRUE", "0", "5", "10", "BasicBundles", "TRUE", "2", "2", "2", "2880", "1440", "", "", "", "forever.iap_bundle_basic2_p006_t006", "forever.iap_gem_p010_t010", "", "", "ID_BUNDLE_NAME_2", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_HEADER_GREAT", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_SUPER_DEAL", "ID_BUNDLE_DAY_OF_COINS", "Bundle_Illustration", "Bundle_Banner_Generic", "BasicBundlePopup", "BasicBundleBanner", "BasicBundle"));
            Rows.Add (new BundlesRow("BasicBundleTier4", "TRUE", "0", "5", "10", "BasicBundles", "TRUE", "3", "3", "3", "2880", "1440", "", "", "", "forever.iap_bundle_basic3_p010_t010", "forever.iap_gem_p020_t020", "", "", "ID_BUNDLE_NAME_3", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_HEADER_FANTASTIC", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_MASSIVE_SAVINGS", "ID_BUNDLE_DAY_OF_COINS", "Bundle_Illustration", "Bundle_Banner_Generic", "BasicBundlePopup", "BasicBundleBanner", "BasicBundle"));
            Rows.Add (new BundlesRow("BasicBundleTier5", "TRUE", "0", "5", "10", "BasicBundles", "TRUE", "4", "4", "4", "2880", "1440", "", "", "", "forever.iap_bundle_basic4_p017_t017", "forever.iap_gem_p020_t020", "", "", "ID_BUNDLE_NAME_4", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_HEADER_GREAT", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_SUPER_DEAL", "ID_BUNDLE_SEVEN_DAYS_OF_COINS", "Bundle_Illustration", "Bundle_Banner_Generic", "BasicBundlePopup", "BasicBundleBanner", "BasicBundle"));
            Rows.Add (new BundlesRow("BasicBundleTier6", "TRUE", "0", "5", "10", "BasicBundles", "TRUE", "5", "5", "5", "2880", "1440", "", "", "", "forever.iap_bundle_basic5_p033_t033", "forever.iap_gem_p040_t040", "", "", "ID_BUNDLE_NAME_5", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_HEADER_FANTASTIC", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_MASSIVE_SAVINGS", "ID_BUNDLE_THREE_DAYS_OF_COINS", "Bundle_Illustration", "Bundle_Banner_Generic", "BasicBundlePopup", "BasicBundleBanner", "BasicBundle"));
            Rows.Add (new BundlesRow("BasicBundleTier7BundleBuyer", "TRUE", "0", "5", "10", "BasicBundles", "TRUE", "6", "6", "6", "2880", "1440", "", "", "", "forever.iap_bundle_basic6_p043_t043", "forever.iap_gem_p080_t056", "", "", "ID_BUNDLE_NAME_6", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_HEADER_GREAT", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_SUPER_DEAL", "ID_BUNDLE_SEVEN_DAYS_OF_COINS", "Bundle_Illustration", "Bundle_Banner_Generic", "BasicBundlePopup", "BasicBundleBanner", "BasicBundle"));
            // In this group the Low rows have "1440" and "15" in columns 11 and 12, and the High
            // rows have "60" and "0". Column 8 numbers the four rows 0 to 3 across both days, and
            // the last column is "Undefined".
            Rows.Add (new BundlesRow("BlackFridayBundleLow", "FALSE", "1", "5", "0", "BlackFridayCyberMondayBundles", "TRUE", "0", "0", "6", "1440", "15", "", "", "", "forever.iap_bundle_blackfriday2016_p002_t002", "forever.iap_gem_p010_t010", "", "", "ID_BUNDLE_BLACKFRIDAY_NAME", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_BLACKFRIDAY_HEADER", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_MASSIVE_SAVINGS", "", "Bundle_Illustration", "Bundle_Banner_Generic", "BlackFridayBundlePopup", "BlackFridayBundleBanner", "Undefined"));
            Rows.Add (new BundlesRow("BlackFridayBundleHigh", "FALSE", "1", "5", "0", "BlackFridayCyberMondayBundles", "TRUE", "1", "0", "6", "60", "0", "", "", "", "forever.iap_bundle_blackfriday2016_p010_t010", "forever.iap_gem_p020_t020", "", "", "ID_BUNDLE_SUPER_BLACKFRIDAY_NAME", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_BLACKFRIDAY_HEADER", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_SUPER_DEAL", "", "Bundle_Illustration", "Bundle_Banner_Generic", "BlackFridayBundlePopup", "BlackFridayBundleBanner", "Undefined"));
            Rows.Add (new BundlesRow("CyberMondayBundleLow", "FALSE", "1", "5", "0", "BlackFridayCyberMondayBundles", "TRUE", "2", "0", "6", "1440", "15", "", "", "", "forever.iap_bundle_cybermonday2016_p002_t002", "forever.iap_gem_p010_t010", "", "", "ID_BUNDLE_CYBERMONDAY_NAME", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_CYBERMONDAY_HEADER", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_MASSIVE_SAVINGS", "", "Bundle_Illustration", "Bundle_Banner_Generic", "CyberMondayBundlePopup", "CyberMondayBundleBanner", "Undefined"));
            Rows.Add (new BundlesRow("CyberMondayBundleHigh", "FALSE", "1", "5", "0", "BlackFridayCyberMondayBundles", "TRUE", "3", "0", "6", "60", "0", "", "", "", "forever.iap_bundle_cybermonday2016_p010_t010", "forever.iap_gem_p020_t020", "", "", "ID_BUNDLE_SUPER_CYBERMONDAY_NAME", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_CYBERMONDAY_HEADER", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_SUPER_DEAL", "", "Bundle_Illustration", "Bundle_Banner_Generic", "CyberMondayBundlePopup", "CyberMondayBundleBanner", "Undefined"));
            // Every SlugsInSpace row has "0" in columns 11 and 12. In the Regular row, columns 16
            // and 17 hold the same value.
            Rows.Add (new BundlesRow("SlugsInSpaceBundle1Regular", "FALSE", "0", "5", "0", "EventArtifactBundleSlugsInSpace", "TRUE", "0", "0", "6", "0", "0", "", "", "", "forever.iap_bundle_slugsinspace1_p010_t010", "forever.iap_bundle_slugsinspace1_p010_t010", "", "", "ID_BUNDLE_SLUGS_IN_SPACE_NAME", "ID_BUNDLE_ONLY_FOR_EVENT", "ID_BUNDLE_SLUGS_IN_SPACE_HEADER", "ID_BUNDLE_SLUGS_IN_SPACE_VALUE_PROPOSITION", "ID_BUNDLE_SLUGS_IN_SPACE_VALUE_PROPOSITION_SUBTEXT", "ID_BUNDLE_SLUGS_IN_SPACE_RANDOM_NOTE", "Space_Artifact_Upsell", "Space_Artifact_Upsell", "SlugsInSpaceBundlePopup", "SlugsInSpaceBundleBanner", "EventBundle"));
            // The HalfOff and LastChance variants change column 16 but keep the Regular row's
            // value in column 17.
            Rows.Add (new BundlesRow("SlugsInSpaceBundle1HalfOff", "FALSE", "0", "5", "0", "EventArtifactBundleSlugsInSpace", "TRUE", "0", "0", "6", "0", "0", "", "", "", "forever.iap_bundle_slugsinspace1_p005_t005", "forever.iap_bundle_slugsinspace1_p010_t010", "", "", "ID_BUNDLE_SLUGS_IN_SPACE_NAME", "ID_BUNDLE_ONLY_FOR_EVENT", "ID_BUNDLE_SLUGS_IN_SPACE_HEADER", "ID_BUNDLE_SLUGS_IN_SPACE_VALUE_PROPOSITION", "ID_BUNDLE_SLUGS_IN_SPACE_VALUE_PROPOSITION_SUBTEXT", "ID_BUNDLE_SLUGS_IN_SPACE_RANDOM_NOTE", "Space_Artifact_Upsell", "Space_Artifact_Upsell", "SlugsInSpaceBundlePopup", "SlugsInSpaceBundleBanner", "EventBundle"));
            Rows.Add (new BundlesRow("SlugsInSpaceBundle1LastChance", "FALSE", "0", "5", "0", "EventArtifactBundleSlugsInSpace", "TRUE", "0", "0", "6", "0", "0", "", "", "", "forever.iap_bundle_slugsinspace1_p002_t002", "forever.iap_bundle_slugsinspace1_p010_t010", "", "", "ID_BUNDLE_SLUGS_IN_SPACE_NAME", "ID_BUNDLE_ONLY_FOR_EVENT", "ID_BUNDLE_SLUGS_IN_SPACE_HEADER", "ID_BUNDLE_SLUGS_IN_SPACE_VALUE_PROPOSITION", "ID_BUNDLE_SLUGS_IN_SPACE_VALUE_PROPOSITION_SUBTEXT", "ID_BUNDLE_SLUGS_IN_SPACE_RANDOM_NOTE", "Space_Artifact_Upsell", "Space_Artifact_Upsell", "SlugsInSpaceBundlePopup", "SlugsInSpaceBundleBanner", "EventBundle"));
            // From Bundle2 to Bundle5, columns 16 and 17 are equal again, and the text keys switch
            // to the UPGRADE set.
            Rows.Add (new BundlesRow("SlugsInSpaceBundle2", "FALSE", "0", "5", "0", "EventArtifactBundleSlugsInSpace", "TRUE", "1", "0", "6", "0", "0", "", "", "", "forever.iap_bundle_slugsinspace2_p003_t003", "forever.iap_bundle_slugsinspace2_p003_t003", "", "", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_NAME", "ID_BUNDLE_ONLY_FOR_EVENT", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_HEADER", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_VALUE_PROPOSITION", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_VALUE_PROPOSITION_SUBTEXT", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_RANDOM_NOTE", "Space_Artifact_Upsell", "Space_Artifact_Upsell", "SlugsInSpaceBundlePopup", "SlugsInSpaceBundleBanner", "EventBundle"));
            Rows.Add (new BundlesRow("SlugsInSpaceBundle3", "FALSE", "0", "5", "0", "EventArtifactBundleSlugsInSpace", "TRUE", "2", "0", "6", "0", "0", "", "", "", "forever.iap_bundle_slugsinspace3_p004_t004", "forever.iap_bundle_slugsinspace3_p004_t004", "", "", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_NAME", "ID_BUNDLE_ONLY_FOR_EVENT", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_HEADER", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_VALUE_PROPOSITION", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_VALUE_PROPOSITION_SUBTEXT", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_RANDOM_NOTE", "Space_Artifact_Upsell", "Space_Artifact_Upsell", "SlugsInSpaceBundlePopup", "SlugsInSpaceBundleBanner", "EventBundle"));
            Rows.Add (new BundlesRow("SlugsInSpaceBundle4", "FALSE", "0", "5", "0", "EventArtifactBundleSlugsInSpace", "TRUE", "3", "0", "6", "0", "0", "", "", "", "forever.iap_bundle_slugsinspace4_p005_t005", "forever.iap_bundle_slugsinspace4_p005_t005", "", "", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_NAME", "ID_BUNDLE_ONLY_FOR_EVENT", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_HEADER", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_VALUE_PROPOSITION", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_VALUE_PROPOSITION_SUBTEXT", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_RANDOM_NOTE", "Space_Artifact_Upsell", "Space_Artifact_Upsell", "SlugsInSpaceBundlePopup", "SlugsInSpaceBundleBanner", "EventBundle"));
            Rows.Add (new BundlesRow("SlugsInSpaceBundle5", "FALSE", "0", "5", "0", "EventArtifactBundleSlugsInSpace", "TRUE", "4", "0", "6", "0", "0", "", "", "", "forever.iap_bundle_slugsinspace5_p006_t006", "forever.iap_bundle_slugsinspace5_p006_t006", "", "", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_NAME", "ID_BUNDLE_ONLY_FOR_EVENT", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_HEADER", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_VALUE_PROPOSITION", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_VALUE_PROPOSITION_SUBTEXT", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_RANDOM_NOTE", "Space_Artifact_Upsell", "Space_Artifact_Upsell", "SlugsInSpaceBundlePopup", "SlugsInSpaceBundleBanner", "EventBundle"));
            // Each NewYear row's column 17 equals column 16 of a BasicBundles row:
            // BasicBundleTier3 for this row and BasicBundleTier5 for the next. Both NewYear rows
            // use New_Year_Banner in column 27.
            Rows.Add (new BundlesRow("NewYearBundle1", "FALSE", "1", "5", "0", "NewYearBundles", "TRUE", "0", "0", "6", "1440", "15", "", "", "", "forever.iap_bundle_newyear1617_p003_t003", "forever.iap_bundle_basic2_p006_t006", "", "", "ID_BUNDLE_NEWYEAR_NAME", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_NEWYEAR_HEADER", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_SUPER_DEAL", "ID_BUNDLE_DAY_OF_COINS", "Bundle_Illustration", "New_Year_Banner", "NewYearBundlePopup", "NewYearBundleBanner", "NewYearBundle"));
            Rows.Add (new BundlesRow("NewYearBundle2", "FALSE", "1", "5", "0", "NewYearBundles", "TRUE", "1", "0", "6", "1440", "15", "", "", "", "forever.iap_bundle_newyear1617_p005_t005", "forever.iap_bundle_basic4_p017_t017", "", "", "ID_BUNDLE_NEWYEAR_NAME", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_NEWYEAR_HEADER", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_SUPER_DEAL", "ID_BUNDLE_DAY_OF_COINS", "Bundle_Illustration", "New_Year_Banner", "NewYearBundlePopup", "NewYearBundleBanner", "NewYearBundleFollowup"));
            // TheHillsHaveIce rows set column 2 to "TRUE", where the SlugsInSpace rows have
            // "FALSE". Their column 17 equals column 16 of the SlugsInSpace row with the same
            // number, which is the Regular row for all three Bundle1 variants. They reuse that
            // row's text keys except column 24, which is ID_EVENT_ARTIFACT_DESC_SALTBALLSLINGER
            // throughout, and use Winter_Artifact_Upsell art.
            Rows.Add (new BundlesRow("TheHillsHaveIceBundle1Regular", "TRUE", "0", "5", "0", "EventArtifactBundleTheHillsHaveIce", "TRUE", "0", "0", "6", "0", "0", "", "", "", "forever.iap_bundle_thehillshaveice1_p010_t010", "forever.iap_bundle_slugsinspace1_p010_t010", "", "", "ID_BUNDLE_SLUGS_IN_SPACE_NAME", "ID_BUNDLE_ONLY_FOR_EVENT", "ID_BUNDLE_SLUGS_IN_SPACE_HEADER", "ID_BUNDLE_SLUGS_IN_SPACE_VALUE_PROPOSITION", "ID_EVENT_ARTIFACT_DESC_SALTBALLSLINGER", "ID_BUNDLE_SLUGS_IN_SPACE_RANDOM_NOTE", "Winter_Artifact_Upsell", "Winter_Artifact_Upsell", "TheHillsHaveIceBundlePopup", "TheHillsHaveIceBundleBanner", "EventBundle"));
            Rows.Add (new BundlesRow("TheHillsHaveIceBundle1HalfOff", "TRUE", "0", "5", "0", "EventArtifactBundleTheHillsHaveIce", "TRUE", "0", "0", "6", "0", "0", "", "", "", "forever.iap_bundle_thehillshaveice1_p005_t005", "forever.iap_bundle_slugsinspace1_p010_t010", "", "", "ID_BUNDLE_SLUGS_IN_SPACE_NAME", "ID_BUNDLE_ONLY_FOR_EVENT", "ID_BUNDLE_SLUGS_IN_SPACE_HEADER", "ID_BUNDLE_SLUGS_IN_SPACE_VALUE_PROPOSITION", "ID_EVENT_ARTIFACT_DESC_SALTBALLSLINGER", "ID_BUNDLE_SLUGS_IN_SPACE_RANDOM_NOTE", "Winter_Artifact_Upsell", "Winter_Artifact_Upsell", "TheHillsHaveIceBundlePopup", "TheHillsHaveIceBundleBanner", "EventBundle"));
            Rows.Add (new BundlesRow("TheHillsHaveIceBundle1LastChance", "TRUE", "0", "5", "0", "EventArtifactBundleTheHillsHaveIce", "TRUE", "0", "0", "6", "0", "0", "", "", "", "forever.iap_bundle_thehillshaveice1_p002_t002", "forever.iap_bundle_slugsinspace1_p010_t010", "", "", "ID_BUNDLE_SLUGS_IN_SPACE_NAME", "ID_BUNDLE_ONLY_FOR_EVENT", "ID_BUNDLE_SLUGS_IN_SPACE_HEADER", "ID_BUNDLE_SLUGS_IN_SPACE_VALUE_PROPOSITION", "ID_EVENT_ARTIFACT_DESC_SALTBALLSLINGER", "ID_BUNDLE_SLUGS_IN_SPACE_RANDOM_NOTE", "Winter_Artifact_Upsell", "Winter_Artifact_Upsell", "TheHillsHaveIceBundlePopup", "TheHillsHaveIceBundleBanner", "EventBundle"));
            Rows.Add (new BundlesRow("TheHillsHaveIceBundle2", "TRUE", "0", "5", "0", "EventArtifactBundleTheHillsHaveIce", "TRUE", "1", "0", "6", "0", "0", "", "", "", "forever.iap_bundle_thehillshaveice2_p003_t003", "forever.iap_bundle_slugsinspace2_p003_t003", "", "", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_NAME", "ID_BUNDLE_ONLY_FOR_EVENT", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_HEADER", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_VALUE_PROPOSITION", "ID_EVENT_ARTIFACT_DESC_SALTBALLSLINGER", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_RANDOM_NOTE", "Winter_Artifact_Upsell", "Winter_Artifact_Upsell", "TheHillsHaveIceBundlePopup", "TheHillsHaveIceBundleBanner", "EventBundle"));
            Rows.Add (new BundlesRow("TheHillsHaveIceBundle3", "TRUE", "0", "5", "0", "EventArtifactBundleTheHillsHaveIce", "TRUE", "2", "0", "6", "0", "0", "", "", "", "forever.iap_bundle_thehillshaveice3_p004_t004", "forever.iap_bundle_slugsinspace3_p004_t004", "", "", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_NAME", "ID_BUNDLE_ONLY_FOR_EVENT", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_HEADER", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_VALUE_PROPOSITION", "ID_EVENT_ARTIFACT_DESC_SALTBALLSLINGER", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_RANDOM_NOTE", "Winter_Artifact_Upsell", "Winter_Artifact_Upsell", "TheHillsHaveIceBundlePopup", "TheHillsHaveIceBundleBanner", "EventBundle"));
            Rows.Add (new BundlesRow("TheHillsHaveIceBundle4", "TRUE", "0", "5", "0", "EventArtifactBundleTheHillsHaveIce", "TRUE", "3", "0", "6", "0", "0", "", "", "", "forever.iap_bundle_thehillshaveice4_p005_t005", "forever.iap_bundle_slugsinspace4_p005_t005", "", "", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_NAME", "ID_BUNDLE_ONLY_FOR_EVENT", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_HEADER", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_VALUE_PROPOSITION", "ID_EVENT_ARTIFACT_DESC_SALTBALLSLINGER", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_RANDOM_NOTE", "Winter_Artifact_Upsell", "Winter_Artifact_Upsell", "TheHillsHaveIceBundlePopup", "TheHillsHaveIceBundleBanner", "EventBundle"));
            Rows.Add (new BundlesRow("TheHillsHaveIceBundle5", "TRUE", "0", "5", "0", "EventArtifactBundleTheHillsHaveIce", "TRUE", "4", "0", "6", "0", "0", "", "", "", "forever.iap_bundle_thehillshaveice5_p006_t006", "forever.iap_bundle_slugsinspace5_p006_t006", "", "", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_NAME", "ID_BUNDLE_ONLY_FOR_EVENT", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_HEADER", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_VALUE_PROPOSITION", "ID_EVENT_ARTIFACT_DESC_SALTBALLSLINGER", "ID_BUNDLE_SLUGS_IN_SPACE_UPGRADE_RANDOM_NOTE", "Winter_Artifact_Upsell", "Winter_Artifact_Upsell", "TheHillsHaveIceBundlePopup", "TheHillsHaveIceBundleBanner", "EventBundle"));
            // All six Lunar rows carry the same pair in columns 13 and 14 and "5" in column 12.
            // Column 8 counts 0 to 5, while columns 9 and 10 move in pairs: 0/2, then 3/4, then
            // 5/6.
            Rows.Add (new BundlesRow("LunarPackCheap", "TRUE", "1", "5", "0", "BundlesFeb2017", "TRUE", "0", "0", "2", "1440", "5", "1485216000", "1486368000", "", "forever.iap_lunar2017_p003_t003", "forever.iap_bundle_basic2_p006_t006", "", "", "ID_BUNDLE_LUNAR_NAME", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_LUNAR_HEADER", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_SUPER_DEAL", "ID_BUNDLE_DAY_OF_COINS", "Bundle_Illustration", "New_Year_Banner", "LunarBundlePopup", "LunarBundleBanner", "Undefined"));
            // Column 15 names the row this one follows, here LunarPackCheap, and MidExtra and
            // UltimateExtra link the same way. Such names must match rowIds members exactly for
            // GetRow(string) to resolve them.
            Rows.Add (new BundlesRow("LunarPackCheapExtra", "TRUE", "1", "5", "0", "BundlesFeb2017", "TRUE", "1", "0", "2", "1440", "5", "1485216000", "1486368000", "LunarPackCheap", "forever.iap_lunar2017_p005_t005", "forever.iap_lunar2017_p013_t013", "", "", "ID_BUNDLE_LUNAR_NAME", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_LUNAR_HEADER", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_SUPER_DEAL", "ID_BUNDLE_DAY_OF_COINS", "Bundle_Illustration", "New_Year_Banner", "LunarBundlePopup", "LunarBundleBanner", "Undefined"));
            Rows.Add (new BundlesRow("LunarPackMid", "TRUE", "1", "5", "0", "BundlesFeb2017", "TRUE", "2", "3", "4", "1440", "5", "1485216000", "1486368000", "", "forever.iap_lunar2017_p007_t007", "forever.iap_lunar2017_p013_t013", "", "", "ID_BUNDLE_LUNAR_NAME", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_LUNAR_HEADER", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_SUPER_DEAL", "ID_BUNDLE_DAY_OF_COINS", "Bundle_Illustration", "New_Year_Banner", "LunarBundlePopup", "LunarBundleBanner", "Undefined"));
            Rows.Add (new BundlesRow("LunarPackMidExtra", "TRUE", "1", "5", "0", "BundlesFeb2017", "TRUE", "3", "3", "4", "1440", "5", "1485216000", "1486368000", "LunarPackMid", "forever.iap_lunar2017_p008_t008", "forever.iap_gem_p020_t020", "", "", "ID_BUNDLE_LUNAR_NAME", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_LUNAR_HEADER", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_SUPER_DEAL", "ID_BUNDLE_DAY_OF_COINS", "Bundle_Illustration", "New_Year_Banner", "LunarBundlePopup", "LunarBundleBanner", "Undefined"));
            Rows.Add (new BundlesRow("LunarPackUltimate", "TRUE", "1", "5", "0", "BundlesFeb2017", "TRUE", "4", "5", "6", "1440", "5", "1485216000", "1486368000", "", "forever.iap_lunar2017_p010_t010", "forever.iap_gem_p020_t020", "", "", "ID_BUNDLE_LUNAR_NAME", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_LUNAR_HEADER", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_SUPER_DEAL", "ID_BUNDLE_DAY_OF_COINS", "Bundle_Illustration", "New_Year_Banner", "LunarBundlePopup", "LunarBundleBanner", "Undefined"));
            Rows.Add (new BundlesRow("LunarPackUltimateExtra", "TRUE", "1", "5", "0", "BundlesFeb2017", "TRUE", "5", "5", "6", "1440", "5", "1485216000", "1486368000", "LunarPackUltimate", "forever.iap_lunar2017_p013_t013", "forever.iap_bundle_basic5_p033_t033", "", "", "ID_BUNDLE_LUNAR_NAME", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_LUNAR_HEADER", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_SUPER_DEAL", "ID_BUNDLE_DAY_OF_COINS", "Bundle_Illustration", "New_Year_Banner", "LunarBundlePopup", "LunarBundleBanner", "Undefined"));
            // The Groundhog rows use "720" in column 12 and have their own pair in columns 13 and
            // 14.
            Rows.Add (new BundlesRow("GroundhogBundleFirst", "TRUE", "1", "5", "0", "GroundhogBundle", "TRUE", "0", "0", "6", "1440", "720", "1485993600", "1486281600", "", "forever.iap_groundhog2017_p002_t002", "forever.iap_lunar2017_p013_t013", "", "", "ID_BUNDLE_GROUNDHOG_NAME", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_GROUNDHOG_HEADER", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_SUPER_DEAL", "ID_BUNDLE_DAY_OF_COINS", "Bundle_Illustration", "New_Year_Banner", "GroundhogDayBundlePopup", "GroundhogDayBundleBanner", "Undefined"));
            // Differs from GroundhogBundleFirst only in column 3, which is "0" instead of "1", and
            // in column 15, which names GroundhogBundleFirst.
            Rows.Add (new BundlesRow("GroundhogBundleRepeat", "TRUE", "0", "5", "0", "GroundhogBundle", "TRUE", "0", "0", "6", "1440", "720", "1485993600", "1486281600", "GroundhogBundleFirst", "forever.iap_groundhog2017_p002_t002", "forever.iap_lunar2017_p013_t013", "", "", "ID_BUNDLE_GROUNDHOG_NAME", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_GROUNDHOG_HEADER", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_SUPER_DEAL", "ID_BUNDLE_DAY_OF_COINS", "Bundle_Illustration", "New_Year_Banner", "GroundhogDayBundlePopup", "GroundhogDayBundleBanner", "Undefined"));
            // The Valentine rows continue the BundlesFeb2017 group's column 8 count at 6, 7 and 8,
            // after the Lunar rows' 0 to 5. They carry their own pair in columns 13 and 14.
            Rows.Add (new BundlesRow("ValentineBundleFirst", "TRUE", "1", "5", "0", "BundlesFeb2017", "TRUE", "6", "0", "6", "1440", "5", "1486713600", "1487145600", "", "forever.iap_valentine2017_p001_t001", "forever.iap_bundle_basic2_p006_t006", "", "", "ID_BUNDLE_VALENTINE_NAME", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_VALENTINE_HEADER", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_SUPER_DEAL", "ID_BUNDLE_DAY_OF_COINS", "Bundle_Illustration", "New_Year_Banner", "ValentineBundlePopup", "ValentineBundleBanner", "Undefined"));
            // Column 15 links ValentineBundleSecond to ValentineBundleFirst, and the next row
            // links Third to Second.
            Rows.Add (new BundlesRow("ValentineBundleSecond", "TRUE", "1", "5", "0", "BundlesFeb2017", "TRUE", "7", "0", "6", "1440", "5", "1486713600", "1487145600", "ValentineBundleFirst", "forever.iap_valentine2017_p002_t002", "forever.iap_lunar2017_p008_t008", "", "", "ID_BUNDLE_VALENTINE_NAME", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_VALENTINE_HEADER", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_SUPER_DEAL", "ID_BUNDLE_DAY_OF_COINS", "Bundle_Illustration", "New_Year_Banner", "ValentineBundlePopup", "ValentineBundleBanner", "Undefined"));
            Rows.Add (new BundlesRow("ValentineBundleThird", "TRUE", "1", "5", "0", "BundlesFeb2017", "TRUE", "8", "0", "6", "1440", "5", "1486713600", "1487145600", "ValentineBundleSecond", "forever.iap_valentine2017_p003_t003", "forever.iap_lunar2017_p010_t010", "", "", "ID_BUNDLE_VALENTINE_NAME", "ID_BUNDLE_LIMITED_TIME", "ID_BUNDLE_VALENTINE_HEADER", "ID_BUNDLE_PERCENTAGE_SAVINGS", "ID_BUNDLE_SUPER_DEAL", "ID_BUNDLE_DAY_OF_COINS", "Bundle_Illustration", "New_Year_Banner", "ValentineBundlePopup", "ValentineBundleBanner", "Undefined"));
        }

        /// <summary>
        /// The first read runs NestedBundles' type initializer, which builds the whole table. Later
        /// reads return the same object with no further work.
        /// </summary>
        public static Bundles Instance
        {
            get
            {
                return NestedBundles.instance;
            }
        }
        /// <summary>
        /// Resolves a row from its name as text by parsing it to a rowIds value, using that value
        /// as a list index, and returning the row as the interface type.
        /// </summary>
        public IGoogle2uRow GetGenRow( string in_RowString )
        {
            // Stays null when the lookup throws a caught exception, so callers get null rather
            // than an exception for an unknown name.
            IGoogle2uRow l_Row = null;
            try
            {
                // Enum.Parse is case-sensitive and also accepts digit strings. "BasicBundleTier3"
                // gives 6 and that row, "6" gives the same row, and "basicbundletier3" throws. A
                // digit string outside 0 to 41, such as "99", parses without error; the list
                // indexer then throws ArgumentOutOfRangeException, which derives from
                // ArgumentException and lands in the same handler.
                l_Row = (IGoogle2uRow)Rows[ (int)Enum.Parse(typeof(rowIds), in_RowString) ];
            }
            catch( ArgumentException )
            {
                // Null and empty input also reach this handler, because Enum.Parse throws
                // ArgumentNullException or ArgumentException for them. The message names the
                // rejected text, and the method then returns null.
                Debug.LogError( in_RowString + " is not a member of the rowIds enumeration.");
            }

            // Callers must test for null, since every caught failure above ends here with the
            // default value.
            return l_Row;
        }

        /// <summary>
        /// Typed overload that casts the enum straight to an index and skips the string parse. For
        /// example, rowIds.ValentineBundleThird (41) returns the last row added by the constructor.
        /// </summary>
        public IGoogle2uRow GetGenRow( rowIds in_RowID )
        {
            // Returned unchanged, as null, only if the handler below runs.
            IGoogle2uRow l_Row = null;
            try
            {
                // Every member defined in rowIds maps to a row, because Rows holds exactly one row
                // for each of the 42 members, in value order.
                l_Row = (IGoogle2uRow)Rows[ (int)in_RowID ];
            }
            catch( KeyNotFoundException e )
            {
                // Logs the enum value together with the exception message, and the method then
                // returns null.
                Debug.LogError( in_RowID + " not found: " + e.Message );
            }

            return l_Row;
        }

        /// <summary>
        /// Same index lookup as GetGenRow(rowIds), but it returns the concrete BundlesRow, so
        /// callers reach its members without a cast.
        /// </summary>
        public BundlesRow GetRow( rowIds in_RowID )
        {
            BundlesRow l_Row = null;
            try
            {
                // For example, rowIds.LunarPackMid (33) returns the row built with LunarPackMid as
                // its first column.
                l_Row = Rows[ (int)in_RowID ];
            }
            catch( KeyNotFoundException e )
            {
                // Logs the enum value and the exception message, leaving the result null.
                Debug.LogError( in_RowID + " not found: " + e.Message );
            }

            return l_Row;
        }

        /// <summary>
        /// String counterpart of GetRow, with the same parsing rules as GetGenRow(string):
        /// exact-case names or digit strings are accepted. Unknown names, null, empty text and
        /// out-of-range numbers all log and return null.
        /// </summary>
        public BundlesRow GetRow( string in_RowString )
        {
            BundlesRow l_Row = null;
            try
            {
                // For example, "GroundhogBundleRepeat" parses to 38 and returns the row whose
                // column 15 names GroundhogBundleFirst.
                l_Row = Rows[ (int)Enum.Parse(typeof(rowIds), in_RowString) ];
            }
            catch( ArgumentException )
            {
                // Reports the rejected text; the method then returns null, as the string overload
                // of GetGenRow does.
                Debug.LogError( in_RowString + " is not a member of the rowIds enumeration.");
            }

            return l_Row;
        }
    };
} // namespace Google2u
