/*
 * Holds a fixed in-memory table of quest definitions and hands out its rows by enum id or by
 * member name. One Quests object is created lazily through a nested holder class, and its private
 * constructor fills Rows with one QuestsRow per quest, passing every value as a string. The rowIds
 * enum, the rowNames array and the order of the Rows.Add calls all run in the same order. Every
 * lookup turns an id or a name into a list position, so the three must stay aligned. Lookups by
 * name log through Unity's Debug.LogError and return null when the name cannot be resolved.
 */
namespace Google2u
{
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Implements IGoogle2uDB, so code working against that interface can fetch rows as
    /// IGoogle2uRow through GetGenRow, while GetRow returns the concrete QuestsRow. The class is
    /// sealed and its only constructor is private, so Instance is the one way to obtain the table.
    /// </summary>
    public sealed class Quests : IGoogle2uDB
    {
        /// <summary>
        /// Each member's value is the position of its row in Rows, from 0 to 132, and lookups cast
        /// the value to int and index the list directly. To add a quest, append a member here,
        /// append a name to rowNames and add a Rows.Add call at the same position. Inserting a
        /// member in the middle shifts every later value and makes old ids point at different rows.
        /// </summary>
        public enum rowIds
        {
            BeatStage10 = 0,
            UpgradeTemper10 = 1,
            UseAutoSlapper5 = 2,
            UpgradeSlap10 = 3,
            DefeatSlugs50 = 4,
            UpgradeBrittle10 = 5,
            UseFireball5 = 6,
            DefeatBoss3 = 7,
            BeatStage35 = 8,
            RescueKwincy = 9,
            UpgradeKwincy10 = 10,
            DefeatSlugs100 = 11,
            RescueBob = 12,
            UseCoinStorm = 13,
            UpgradeBob10 = 14,
            RescueHowie = 15,
            OfflineCoins1 = 16,
            UpgradeAutoSlapper1 = 17,
            UpgradeHowie10 = 18,
            BeatStage55 = 19,
            DefeatBoss5 = 20,
            RescueGene = 21,
            UseSlugmageddon = 22,
            UpgradeTemper40 = 23,
            UpgradeBrittle50 = 24,
            OfflineCoins2 = 25,
            UpgradeBob30 = 26,
            RescueWhisper = 27,
            DefeatSlugs200 = 28,
            BeatStage80 = 29,
            UsePortal = 30,
            UseThunderstrike = 31,
            UpgradeGene30 = 32,
            UpgradeCoinstorm3 = 33,
            PurchaseArtifact = 34,
            UpgradeThunderstrike3 = 35,
            UpgradeHowie50 = 36,
            BeatStage105 = 37,
            OfflineCoins3 = 38,
            RescueTantrum = 39,
            UpgradeKwincy80 = 40,
            UpgradeArtifact = 41,
            UpgradeTantrum20 = 42,
            UseAutoSlapper10 = 43,
            UpgradeWhisper40 = 44,
            /// <summary>
            /// Member names are keys only and need not match the row's values: DefeatSlugs1001
            /// resolves to position 45, and that row passes "100" as its sixth argument.
            /// </summary>
            DefeatSlugs1001 = 45,
            UseThunderstrike5 = 46,
            OfflineCoins4 = 47,
            UpgradeJoJo30 = 48,
            UsePortal2 = 49,
            DefeatBoss10 = 50,
            UseSlugmageddon3 = 51,
            RescueEdward = 52,
            BeatStage135 = 53,
            UpgradeEdward10 = 54,
            RescueLapoleon = 55,
            UpgradeTemper100 = 56,
            OfflineCoins5 = 57,
            UseFireball10 = 58,
            UpgradeTantrum40 = 59,
            UpgradeLapoleon10 = 60,
            UpgradeSlugmageddon4 = 61,
            RescueDennis = 62,
            BeatStage165 = 63,
            UpgradeDennis10 = 64,
            UpgradeEdward50 = 65,
            UpgradeCoinStorm4 = 66,
            RescueVega = 67,
            UpgradeArtifact3 = 68,
            UpgradeWhisper100 = 69,
            UpgradeVega10 = 70,
            RescueGordon = 71,
            BeatStage195 = 72,
            OfflineCoins6 = 73,
            UpgradeLapoleon80 = 74,
            UpgradeGordon20 = 75,
            UsePortal3 = 76,
            RescueBuggles = 77,
            BeatStage225 = 78,
            UpgradeFireball7 = 79,
            UpgradeBuggles10 = 80,
            UpgradeDennis100 = 81,
            BeatStage255 = 82,
            RescueKarma = 83,
            UpgradeHowie200 = 84,
            UseFireball101 = 85,
            UpgradeKarma10 = 86,
            OfflineCoins7 = 87,
            BeatStage285 = 88,
            UseCoinStorm10 = 89,
            RescueBo = 90,
            UsePortal4 = 91,
            UpgradeBuggles60 = 92,
            DefeatBoss100 = 93,
            UseAutoSlap20 = 94,
            RescueNewt = 95,
            BeatStage315 = 96,
            UpgradeBo10 = 97,
            UsePortal5 = 98,
            UpgradeKarma50 = 99,
            UpgradeAutoSlapper9 = 100,
            UpgradeGordon100 = 101,
            UpgradeArtifact4 = 102,
            OfflineCoins8 = 103,
            UpgradeLapoleon150 = 104,
            RescueMoose = 105,
            DefeatSlugs500 = 106,
            UpgradeThunderstrike8 = 107,
            UpgradeNewt10 = 108,
            BeatStage345 = 109,
            UpgradeCoinStorm9 = 110,
            UpgradeEdward200 = 111,
            OfflineCoins9 = 112,
            UseThunderstrike8 = 113,
            UpgradeMoose10 = 114,
            RescueNog = 115,
            UpgradeFireball10 = 116,
            UpgradeGordon150 = 117,
            DefeatSlugs750 = 118,
            UseAutoSlap30 = 119,
            UpgradeNog10 = 120,
            OfflineCoins10 = 121,
            UpgradeVega200 = 122,
            DefeatSlugs1000 = 123,
            DefeatSlugs1500 = 124,
            /// <summary>
            /// Members from DefeatSlugs1000 (123) to UseThunderDynamic (132) map to the
            /// constructor's last ten rows, which pass "FALSE" as their second argument.
            /// </summary>
            DefeatBossSlugs300 = 125,
            DefeatBossSlugs600 = 126,
            UsePortalDynamic = 127,
            UseAutoSlapperDynamic = 128,
            UseCoinStormDynamic = 129,
            UseFireballDynamic = 130,
            UseSlugmageddonDynamic = 131,
            /// <summary>
            /// This is the highest value, 132. It resolves only because the constructor adds 133
            /// rows, so Rows[132] exists.
            /// </summary>
            UseThunderDynamic = 132
        }

        /// <summary>
        /// Holds the same names in the same order as rowIds, so rowNames[i] is the name of the
        /// member whose value is i. For example, rowNames[9] is "RescueKwincy". The name lookups in
        /// this class parse with Enum.Parse and do not read this array.
        /// </summary>
        public string[] rowNames = {
            "BeatStage10",
            "UpgradeTemper10",
            "UseAutoSlapper5",
            "UpgradeSlap10",
            "DefeatSlugs50",
            "UpgradeBrittle10",
            "UseFireball5",
            "DefeatBoss3",
            "BeatStage35",
            "RescueKwincy",
            "UpgradeKwincy10",
            "DefeatSlugs100",
            "RescueBob",
            "UseCoinStorm",
            "UpgradeBob10",
            "RescueHowie",
            "OfflineCoins1",
            "UpgradeAutoSlapper1",
            "UpgradeHowie10",
            "BeatStage55",
            "DefeatBoss5",
            "RescueGene",
            "UseSlugmageddon",
            "UpgradeTemper40",
            "UpgradeBrittle50",
            "OfflineCoins2",
            "UpgradeBob30",
            "RescueWhisper",
            "DefeatSlugs200",
            "BeatStage80",
            "UsePortal",
            "UseThunderstrike",
            "UpgradeGene30",
            "UpgradeCoinstorm3",
            "PurchaseArtifact",
            "UpgradeThunderstrike3",
            "UpgradeHowie50",
            "BeatStage105",
            "OfflineCoins3",
            "RescueTantrum",
            "UpgradeKwincy80",
            "UpgradeArtifact",
            "UpgradeTantrum20",
            "UseAutoSlapper10",
            "UpgradeWhisper40",
            "DefeatSlugs1001",
            "UseThunderstrike5",
            "OfflineCoins4",
            "UpgradeJoJo30",
            "UsePortal2",
            "DefeatBoss10",
            "UseSlugmageddon3",
            "RescueEdward",
            "BeatStage135",
            "UpgradeEdward10",
            "RescueLapoleon",
            "UpgradeTemper100",
            "OfflineCoins5",
            "UseFireball10",
            "UpgradeTantrum40",
            "UpgradeLapoleon10",
            "UpgradeSlugmageddon4",
            "RescueDennis",
            "BeatStage165",
            "UpgradeDennis10",
            "UpgradeEdward50",
            "UpgradeCoinStorm4",
            "RescueVega",
            "UpgradeArtifact3",
            "UpgradeWhisper100",
            "UpgradeVega10",
            "RescueGordon",
            "BeatStage195",
            "OfflineCoins6",
            "UpgradeLapoleon80",
            "UpgradeGordon20",
            "UsePortal3",
            "RescueBuggles",
            "BeatStage225",
            "UpgradeFireball7",
            "UpgradeBuggles10",
            "UpgradeDennis100",
            "BeatStage255",
            "RescueKarma",
            "UpgradeHowie200",
            "UseFireball101",
            "UpgradeKarma10",
            "OfflineCoins7",
            "BeatStage285",
            "UseCoinStorm10",
            "RescueBo",
            "UsePortal4",
            "UpgradeBuggles60",
            "DefeatBoss100",
            "UseAutoSlap20",
            "RescueNewt",
            "BeatStage315",
            "UpgradeBo10",
            "UsePortal5",
            "UpgradeKarma50",
            "UpgradeAutoSlapper9",
            "UpgradeGordon100",
            "UpgradeArtifact4",
            "OfflineCoins8",
            "UpgradeLapoleon150",
            "RescueMoose",
            "DefeatSlugs500",
            "UpgradeThunderstrike8",
            "UpgradeNewt10",
            "BeatStage345",
            "UpgradeCoinStorm9",
            "UpgradeEdward200",
            "OfflineCoins9",
            "UseThunderstrike8",
            "UpgradeMoose10",
            "RescueNog",
            "UpgradeFireball10",
            "UpgradeGordon150",
            "DefeatSlugs750",
            "UseAutoSlap30",
            "UpgradeNog10",
            "OfflineCoins10",
            "UpgradeVega200",
            "DefeatSlugs1000",
            "DefeatSlugs1500",
            "DefeatBossSlugs300",
            "DefeatBossSlugs600",
            "UsePortalDynamic",
            "UseAutoSlapperDynamic",
            "UseCoinStormDynamic",
            "UseFireballDynamic",
            "UseSlugmageddonDynamic",
            "UseThunderDynamic"
        };

        /// <summary>
        /// The private constructor fills this list once with 133 entries. The field is public and
        /// mutable, and lookups index by position. Any Add, Insert or Remove made by other code
        /// therefore shifts positions and changes which row a rowIds value returns.
        /// </summary>
        public List<QuestsRow> Rows = new List<QuestsRow>();

        /// <summary>
        /// Holds the singleton. Because the class declares an explicit static constructor, the
        /// runtime runs that constructor once, on the first access to NestedQuests.instance. Quests
        /// is therefore built on the first use of Instance and not before, and the runtime's
        /// type-initialization lock gives a single construction even when threads race.
        /// </summary>
        private class NestedQuests
        {
            /// <summary>
            /// Only the static constructor below sets this field, and readonly keeps it from being
            /// replaced afterwards.
            /// </summary>
            internal static readonly Quests instance;
            /// <summary>
            /// Can call the private Quests constructor because NestedQuests is nested inside
            /// Quests.
            /// </summary>
            static NestedQuests()
            {
                instance = new Quests();
            }
            public NestedQuests() {}
        }

        /// <summary>
        /// Every call returns the same object, so all callers share one Rows list. The first access
        /// triggers the static constructor of NestedQuests.
        /// </summary>
        public static Quests Instance => NestedQuests.instance;

        /// <summary>
        /// Builds the whole table in one pass. Each QuestsRow receives nine strings, with the flag
        /// and the numbers passed as text such as "TRUE" and "10". The order of these calls is the
        /// index contract with rowIds: the n-th Add must be the quest whose rowIds value is n.
        /// </summary>
        private Quests()
        {
            // Position 0, matching rowIds.BeatStage10 = 0. Here the third argument equals the
            // position, but further down it does not always do so.
            this.Rows.Add(new QuestsRow("BeatStage10", "TRUE", "0", "BeatStage", "", "10", "QuestRewardGemsM", "ID_QUEST_BEAT_STAGE", "Quest_Icon_Max_Stage"));
            this.Rows.Add(new QuestsRow("UpgradeTemper10", "TRUE", "1", "UpgradeHero", "TEMPER", "10", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Temper_Avatar_Level_1"));
            // First ability row: its kind is "UseAbility" and the ability key is in the fifth
            // argument. Every row with the same ability key passes the same ninth argument, so
            // "AutoTapBoost" rows always pass "Icon_Power_Tapster".
            this.Rows.Add(new QuestsRow("UseAutoSlapper5", "TRUE", "2", "UseAbility", "AutoTapBoost", "5", "QuestRewardGemsS", "ID_QUEST_USE_ABILITY", "Icon_Power_Tapster"));
            this.Rows.Add(new QuestsRow("UpgradeSlap10", "TRUE", "3", "UpgradeHero", "TAPSKILL", "10", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Fiendship_All_Damage"));
            this.Rows.Add(new QuestsRow("DefeatSlugs50", "TRUE", "4", "DefeatSlugs", "", "50", "QuestRewardGemsS", "ID_QUEST_DEFEAT_SLUGS", "Icon_Slugs"));
            this.Rows.Add(new QuestsRow("UpgradeBrittle10", "TRUE", "5", "UpgradeHero", "BRITTLE", "10", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Brittle_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UseFireball5", "TRUE", "6", "UseAbility", "Fireball", "5", "QuestRewardGemsS", "ID_QUEST_USE_ABILITY", "Icon_Power_Fireball"));
            this.Rows.Add(new QuestsRow("DefeatBoss3", "TRUE", "7", "DefeatBossSlugs", "", "3", "QuestRewardGemsM", "ID_QUEST_DEFEAT_BOSSES", "Icon_Boss_Quest"));
            this.Rows.Add(new QuestsRow("BeatStage35", "TRUE", "8", "BeatStage", "", "35", "QuestRewardGemsM", "ID_QUEST_BEAT_STAGE", "Quest_Icon_Max_Stage"));
            // First hero rescue. Every RescueHero row passes "1" as its sixth argument and the
            // hero key in upper case as its fifth. The UpgradeHero rows for that hero reuse the
            // same key and the same avatar name.
            this.Rows.Add(new QuestsRow("RescueKwincy", "TRUE", "9", "RescueHero", "KWINCY", "1", "QuestRewardGemsS", "ID_QUEST_RESCUE_HERO", "Kwincy_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UpgradeKwincy10", "TRUE", "10", "UpgradeHero", "KWINCY", "10", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Kwincy_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("DefeatSlugs100", "TRUE", "11", "DefeatSlugs", "", "100", "QuestRewardGemsM", "ID_QUEST_DEFEAT_SLUGS", "Icon_Slugs"));
            this.Rows.Add(new QuestsRow("RescueBob", "TRUE", "12", "RescueHero", "BOB", "1", "QuestRewardGemsS", "ID_QUEST_RESCUE_HERO", "Bob_Avatar_Level_1"));
            // Row names and ability keys use different words. Rows named CoinStorm pass
            // "Tap2Mite", rows named AutoSlapper or AutoSlap pass "AutoTapBoost", and rows named
            // Thunderstrike pass "Thunder". When changing one ability's quests, search by the
            // argument value, not by the name.
            this.Rows.Add(new QuestsRow("UseCoinStorm", "TRUE", "13", "UseAbility", "Tap2Mite", "3", "QuestRewardGemsM", "ID_QUEST_USE_ABILITY", "Icon_Power_Mites"));
            this.Rows.Add(new QuestsRow("UpgradeBob10", "TRUE", "14", "UpgradeHero", "BOB", "10", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Bob_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("RescueHowie", "TRUE", "15", "RescueHero", "HOWIE", "1", "QuestRewardGemsS", "ID_QUEST_RESCUE_HERO", "Howie_Avatar_Level_1"));
            // Rows of kind "OfflineCoins" pass an empty fifth argument, and so do the BeatStage,
            // DefeatSlugs, DefeatBossSlugs, UsePortal, PurchaseArtifact and UpgradeArtifact rows.
            // Only hero and ability rows fill that argument.
            this.Rows.Add(new QuestsRow("OfflineCoins1", "TRUE", "16", "OfflineCoins", "", "2", "QuestRewardGemsM", "ID_QUEST_OFFLINE_COINS", "Fiendship_Skill_Duration"));
            this.Rows.Add(new QuestsRow("UpgradeAutoSlapper1", "TRUE", "17", "UpgradeAbility", "AutoTapBoost", "2", "QuestRewardGemsM", "ID_QUEST_UPGRADE_ABILITY", "Icon_Power_Tapster"));
            this.Rows.Add(new QuestsRow("UpgradeHowie10", "TRUE", "18", "UpgradeHero", "HOWIE", "10", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Howie_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("BeatStage55", "TRUE", "19", "BeatStage", "", "55", "QuestRewardGemsM", "ID_QUEST_BEAT_STAGE", "Quest_Icon_Max_Stage"));
            this.Rows.Add(new QuestsRow("DefeatBoss5", "TRUE", "20", "DefeatBossSlugs", "", "5", "QuestRewardGemsS", "ID_QUEST_DEFEAT_BOSSES", "Icon_Boss_Quest"));
            this.Rows.Add(new QuestsRow("RescueGene", "TRUE", "21", "RescueHero", "GENE", "1", "QuestRewardGemsS", "ID_QUEST_RESCUE_HERO", "Gene_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UseSlugmageddon", "TRUE", "22", "UseAbility", "Slugmageddon", "3", "QuestRewardGemsM", "ID_QUEST_USE_ABILITY", "Icon_Power_Blast"));
            this.Rows.Add(new QuestsRow("UpgradeTemper40", "TRUE", "23", "UpgradeHero", "TEMPER", "40", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Temper_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UpgradeBrittle50", "TRUE", "24", "UpgradeHero", "BRITTLE", "50", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Brittle_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("OfflineCoins2", "TRUE", "25", "OfflineCoins", "", "4", "QuestRewardGemsM", "ID_QUEST_OFFLINE_COINS", "Fiendship_Skill_Duration"));
            this.Rows.Add(new QuestsRow("UpgradeBob30", "TRUE", "26", "UpgradeHero", "BOB", "30", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Bob_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("RescueWhisper", "TRUE", "27", "RescueHero", "WHISPER", "1", "QuestRewardGemsS", "ID_QUEST_RESCUE_HERO", "Whisper_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("DefeatSlugs200", "TRUE", "28", "DefeatSlugs", "", "200", "QuestRewardGemsS", "ID_QUEST_DEFEAT_SLUGS", "Icon_Slugs"));
            this.Rows.Add(new QuestsRow("BeatStage80", "TRUE", "29", "BeatStage", "", "80", "QuestRewardGemsM", "ID_QUEST_BEAT_STAGE", "Quest_Icon_Max_Stage"));
            // First "UsePortal" row, and the first to pass "QuestRewardGemsL" as its seventh
            // argument. The reward keys in this table are QuestRewardGemsS, M, L and VS.
            this.Rows.Add(new QuestsRow("UsePortal", "TRUE", "30", "UsePortal", "", "1", "QuestRewardGemsL", "ID_QUEST_USE_PORTAL", "Quest_Icon_Portal"));
            this.Rows.Add(new QuestsRow("UseThunderstrike", "TRUE", "31", "UseAbility", "Thunder", "2", "QuestRewardGemsS", "ID_QUEST_USE_ABILITY", "Icon_Power_Damage_Boost"));
            this.Rows.Add(new QuestsRow("UpgradeGene30", "TRUE", "32", "UpgradeHero", "GENE", "30", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Gene_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UpgradeCoinstorm3", "TRUE", "33", "UpgradeAbility", "Tap2Mite", "3", "QuestRewardGemsS", "ID_QUEST_UPGRADE_ABILITY", "Icon_Power_Mites"));
            this.Rows.Add(new QuestsRow("PurchaseArtifact", "TRUE", "34", "PurchaseArtifact", "", "1", "QuestRewardGemsM", "ID_QUEST_PURCHASE_ARTIFACT", "Quest_Icon_Quest_Artifact"));
            this.Rows.Add(new QuestsRow("UpgradeThunderstrike3", "TRUE", "35", "UpgradeAbility", "Thunder", "3", "QuestRewardGemsS", "ID_QUEST_UPGRADE_ABILITY", "Icon_Power_Damage_Boost"));
            this.Rows.Add(new QuestsRow("UpgradeHowie50", "TRUE", "36", "UpgradeHero", "HOWIE", "30", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Howie_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("BeatStage105", "TRUE", "37", "BeatStage", "", "105", "QuestRewardGemsM", "ID_QUEST_BEAT_STAGE", "Quest_Icon_Max_Stage"));
            this.Rows.Add(new QuestsRow("OfflineCoins3", "TRUE", "38", "OfflineCoins", "", "6", "QuestRewardGemsM", "ID_QUEST_OFFLINE_COINS", "Fiendship_Skill_Duration"));
            this.Rows.Add(new QuestsRow("RescueTantrum", "TRUE", "39", "RescueHero", "TANTRUM", "1", "QuestRewardGemsS", "ID_QUEST_RESCUE_HERO", "Tantrum_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UpgradeKwincy80", "TRUE", "40", "UpgradeHero", "KWINCY", "70", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Kwincy_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UpgradeArtifact", "TRUE", "41", "UpgradeArtifact", "", "1", "QuestRewardGemsS", "ID_QUEST_UPGRADE_ARTIFACT", "Quest_Icon_Quest_Artifact"));
            this.Rows.Add(new QuestsRow("UpgradeTantrum20", "TRUE", "42", "UpgradeHero", "TANTRUM", "10", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Tantrum_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UseAutoSlapper10", "TRUE", "43", "UseAbility", "AutoTapBoost", "10", "QuestRewardGemsS", "ID_QUEST_USE_ABILITY", "Icon_Power_Tapster"));
            this.Rows.Add(new QuestsRow("UpgradeWhisper40", "TRUE", "44", "UpgradeHero", "WHISPER", "40", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Whisper_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("DefeatSlugs1001", "TRUE", "45", "DefeatSlugs", "", "100", "QuestRewardGemsS", "ID_QUEST_DEFEAT_SLUGS", "Icon_Slugs"));
            this.Rows.Add(new QuestsRow("UseThunderstrike5", "TRUE", "46", "UseAbility", "Thunder", "5", "QuestRewardGemsM", "ID_QUEST_USE_ABILITY", "Icon_Power_Damage_Boost"));
            this.Rows.Add(new QuestsRow("OfflineCoins4", "TRUE", "47", "OfflineCoins", "", "12", "QuestRewardGemsM", "ID_QUEST_OFFLINE_COINS", "Fiendship_Skill_Duration"));
            // This row sits at position 48 (rowIds.UpgradeJoJo30 = 48), yet its third argument is
            // "47", the same as the row before. Lookups go by list position, so
            // GetRow(rowIds.UpgradeJoJo30) still returns this row. The same repeat of a third
            // argument in adjacent rows occurs again with "56", "71", "84", "99", "107" and "115".
            this.Rows.Add(new QuestsRow("UpgradeJoJo30", "TRUE", "47", "UpgradeHero", "JOJO", "30", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Jojo_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UsePortal2", "TRUE", "48", "UsePortal", "", "2", "QuestRewardGemsL", "ID_QUEST_USE_PORTAL", "Quest_Icon_Portal"));
            this.Rows.Add(new QuestsRow("DefeatBoss10", "TRUE", "49", "DefeatBossSlugs", "", "10", "QuestRewardGemsS", "ID_QUEST_DEFEAT_BOSSES", "Icon_Boss_Quest"));
            this.Rows.Add(new QuestsRow("UseSlugmageddon3", "TRUE", "50", "UseAbility", "Slugmageddon", "5", "QuestRewardGemsS", "ID_QUEST_USE_ABILITY", "Icon_Power_Blast"));
            this.Rows.Add(new QuestsRow("RescueEdward", "TRUE", "51", "RescueHero", "EDWARD", "1", "QuestRewardGemsS", "ID_QUEST_RESCUE_HERO", "Edward_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("BeatStage135", "TRUE", "52", "BeatStage", "", "135", "QuestRewardGemsM", "ID_QUEST_BEAT_STAGE", "Quest_Icon_Max_Stage"));
            this.Rows.Add(new QuestsRow("UpgradeEdward10", "TRUE", "53", "UpgradeHero", "EDWARD", "10", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Edward_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("RescueLapoleon", "TRUE", "54", "RescueHero", "LAPOLEON", "1", "QuestRewardGemsS", "ID_QUEST_RESCUE_HERO", "Lapoleon_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UpgradeTemper100", "TRUE", "55", "UpgradeHero", "TEMPER", "100", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Temper_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("OfflineCoins5", "TRUE", "56", "OfflineCoins", "", "24", "QuestRewardGemsM", "ID_QUEST_OFFLINE_COINS", "Fiendship_Skill_Duration"));
            this.Rows.Add(new QuestsRow("UseFireball10", "TRUE", "56", "UseAbility", "Fireball", "10", "QuestRewardGemsM", "ID_QUEST_USE_ABILITY", "Icon_Power_Fireball"));
            this.Rows.Add(new QuestsRow("UpgradeTantrum40", "TRUE", "57", "UpgradeHero", "TANTRUM", "40", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Tantrum_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UpgradeLapoleon10", "TRUE", "58", "UpgradeHero", "LAPOLEON", "10", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Lapoleon_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UpgradeSlugmageddon4", "TRUE", "59", "UpgradeAbility", "Slugmageddon", "4", "QuestRewardGemsS", "ID_QUEST_UPGRADE_ABILITY", "Icon_Power_Blast"));
            this.Rows.Add(new QuestsRow("RescueDennis", "TRUE", "60", "RescueHero", "DENNIS", "1", "QuestRewardGemsS", "ID_QUEST_RESCUE_HERO", "Dennis_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("BeatStage165", "TRUE", "61", "BeatStage", "", "165", "QuestRewardGemsL", "ID_QUEST_BEAT_STAGE", "Quest_Icon_Max_Stage"));
            this.Rows.Add(new QuestsRow("UpgradeDennis10", "TRUE", "62", "UpgradeHero", "DENNIS", "10", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Dennis_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UpgradeEdward50", "TRUE", "63", "UpgradeHero", "EDWARD", "50", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Edward_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UpgradeCoinStorm4", "TRUE", "64", "UpgradeAbility", "Tap2Mite", "4", "QuestRewardGemsS", "ID_QUEST_UPGRADE_ABILITY", "Icon_Power_Mites"));
            this.Rows.Add(new QuestsRow("RescueVega", "TRUE", "65", "RescueHero", "VEGA", "1", "QuestRewardGemsS", "ID_QUEST_RESCUE_HERO", "Vega_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UpgradeArtifact3", "TRUE", "66", "UpgradeArtifact", "", "3", "QuestRewardGemsM", "ID_QUEST_UPGRADE_ARTIFACT", "Quest_Icon_Quest_Artifact"));
            this.Rows.Add(new QuestsRow("UpgradeWhisper100", "TRUE", "67", "UpgradeHero", "WHISPER", "100", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Whisper_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UpgradeVega10", "TRUE", "68", "UpgradeHero", "VEGA", "10", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Vega_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("RescueGordon", "TRUE", "69", "RescueHero", "GORDON", "1", "QuestRewardGemsS", "ID_QUEST_RESCUE_HERO", "Gordon_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("BeatStage195", "TRUE", "70", "BeatStage", "", "195", "QuestRewardGemsL", "ID_QUEST_BEAT_STAGE", "Quest_Icon_Max_Stage"));
            this.Rows.Add(new QuestsRow("OfflineCoins6", "TRUE", "71", "OfflineCoins", "", "24", "QuestRewardGemsM", "ID_QUEST_OFFLINE_COINS", "Fiendship_Skill_Duration"));
            this.Rows.Add(new QuestsRow("UpgradeLapoleon80", "TRUE", "71", "UpgradeHero", "LAPOLEON", "80", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Lapoleon_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UpgradeGordon20", "TRUE", "72", "UpgradeHero", "GORDON", "20", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Gordon_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UsePortal3", "TRUE", "73", "UsePortal", "", "2", "QuestRewardGemsM", "ID_QUEST_USE_PORTAL", "Quest_Icon_Portal"));
            this.Rows.Add(new QuestsRow("RescueBuggles", "TRUE", "74", "RescueHero", "BUGGLES", "1", "QuestRewardGemsS", "ID_QUEST_RESCUE_HERO", "Buggles_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("BeatStage225", "TRUE", "75", "BeatStage", "", "225", "QuestRewardGemsS", "ID_QUEST_BEAT_STAGE", "Quest_Icon_Max_Stage"));
            this.Rows.Add(new QuestsRow("UpgradeFireball7", "TRUE", "76", "UpgradeAbility", "Fireball", "7", "QuestRewardGemsS", "ID_QUEST_UPGRADE_ABILITY", "Icon_Power_Fireball"));
            this.Rows.Add(new QuestsRow("UpgradeBuggles10", "TRUE", "77", "UpgradeHero", "BUGGLES", "10", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Buggles_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UpgradeDennis100", "TRUE", "78", "UpgradeHero", "DENNIS", "100", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Dennis_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("BeatStage255", "TRUE", "79", "BeatStage", "", "255", "QuestRewardGemsL", "ID_QUEST_BEAT_STAGE", "Quest_Icon_Max_Stage"));
            this.Rows.Add(new QuestsRow("RescueKarma", "TRUE", "80", "RescueHero", "KARMA", "1", "QuestRewardGemsS", "ID_QUEST_RESCUE_HERO", "Karma_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UpgradeHowie200", "TRUE", "81", "UpgradeHero", "HOWIE", "200", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Howie_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UseFireball101", "TRUE", "82", "UseAbility", "Fireball", "10", "QuestRewardGemsS", "ID_QUEST_USE_ABILITY", "Icon_Power_Fireball"));
            this.Rows.Add(new QuestsRow("UpgradeKarma10", "TRUE", "83", "UpgradeHero", "KARMA", "10", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Karma_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("OfflineCoins7", "TRUE", "84", "OfflineCoins", "", "48", "QuestRewardGemsM", "ID_QUEST_OFFLINE_COINS", "Fiendship_Skill_Duration"));
            this.Rows.Add(new QuestsRow("BeatStage285", "TRUE", "84", "BeatStage", "", "285", "QuestRewardGemsL", "ID_QUEST_BEAT_STAGE", "Quest_Icon_Max_Stage"));
            this.Rows.Add(new QuestsRow("UseCoinStorm10", "TRUE", "85", "UseAbility", "Tap2Mite", "10", "QuestRewardGemsS", "ID_QUEST_USE_ABILITY", "Icon_Power_Mites"));
            this.Rows.Add(new QuestsRow("RescueBo", "TRUE", "86", "RescueHero", "BO", "1", "QuestRewardGemsS", "ID_QUEST_RESCUE_HERO", "Bo_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UsePortal4", "TRUE", "87", "UsePortal", "", "2", "QuestRewardGemsS", "ID_QUEST_USE_PORTAL", "Quest_Icon_Portal"));
            this.Rows.Add(new QuestsRow("UpgradeBuggles60", "TRUE", "88", "UpgradeHero", "BUGGLES", "60", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Buggles_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("DefeatBoss100", "TRUE", "89", "DefeatBossSlugs", "", "100", "QuestRewardGemsS", "ID_QUEST_DEFEAT_BOSSES", "Icon_Boss_Quest"));
            this.Rows.Add(new QuestsRow("UseAutoSlap20", "TRUE", "90", "UseAbility", "AutoTapBoost", "20", "QuestRewardGemsS", "ID_QUEST_USE_ABILITY", "Icon_Power_Tapster"));
            this.Rows.Add(new QuestsRow("RescueNewt", "TRUE", "91", "RescueHero", "NEWT", "1", "QuestRewardGemsS", "ID_QUEST_RESCUE_HERO", "Newt_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("BeatStage315", "TRUE", "92", "BeatStage", "", "315", "QuestRewardGemsL", "ID_QUEST_BEAT_STAGE", "Quest_Icon_Max_Stage"));
            this.Rows.Add(new QuestsRow("UpgradeBo10", "TRUE", "93", "UpgradeHero", "BO", "10", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Bo_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UsePortal5", "TRUE", "94", "UsePortal", "", "5", "QuestRewardGemsM", "ID_QUEST_USE_PORTAL", "Quest_Icon_Portal"));
            this.Rows.Add(new QuestsRow("UpgradeKarma50", "TRUE", "95", "UpgradeHero", "KARMA", "50", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Karma_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UpgradeAutoSlapper9", "TRUE", "96", "UpgradeAbility", "AutoTapBoost", "9", "QuestRewardGemsS", "ID_QUEST_UPGRADE_ABILITY", "Icon_Power_Tapster"));
            this.Rows.Add(new QuestsRow("UpgradeGordon100", "TRUE", "97", "UpgradeHero", "GORDON", "100", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Gordon_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UpgradeArtifact4", "TRUE", "98", "UpgradeArtifact", "", "3", "QuestRewardGemsS", "ID_QUEST_UPGRADE_ARTIFACT", "Quest_Icon_Quest_Artifact"));
            this.Rows.Add(new QuestsRow("OfflineCoins8", "TRUE", "99", "OfflineCoins", "", "48", "QuestRewardGemsM", "ID_QUEST_OFFLINE_COINS", "Fiendship_Skill_Duration"));
            this.Rows.Add(new QuestsRow("UpgradeLapoleon150", "TRUE", "99", "UpgradeHero", "LAPOLEON", "150", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Lapoleon_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("RescueMoose", "TRUE", "100", "RescueHero", "MOOSE", "1", "QuestRewardGemsS", "ID_QUEST_RESCUE_HERO", "Moose_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("DefeatSlugs500", "TRUE", "101", "DefeatSlugs", "", "500", "QuestRewardGemsS", "ID_QUEST_DEFEAT_SLUGS", "Icon_Slugs"));
            this.Rows.Add(new QuestsRow("UpgradeThunderstrike8", "TRUE", "102", "UpgradeAbility", "Thunder", "8", "QuestRewardGemsS", "ID_QUEST_UPGRADE_ABILITY", "Icon_Power_Damage_Boost"));
            this.Rows.Add(new QuestsRow("UpgradeNewt10", "TRUE", "103", "UpgradeHero", "NEWT", "10", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Newt_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("BeatStage345", "TRUE", "104", "BeatStage", "", "345", "QuestRewardGemsL", "ID_QUEST_BEAT_STAGE", "Quest_Icon_Max_Stage"));
            this.Rows.Add(new QuestsRow("UpgradeCoinStorm9", "TRUE", "105", "UpgradeAbility", "Tap2Mite", "9", "QuestRewardGemsS", "ID_QUEST_UPGRADE_ABILITY", "Icon_Power_Mites"));
            this.Rows.Add(new QuestsRow("UpgradeEdward200", "TRUE", "106", "UpgradeHero", "EDWARD", "200", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Edward_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("OfflineCoins9", "TRUE", "107", "OfflineCoins", "", "72", "QuestRewardGemsM", "ID_QUEST_OFFLINE_COINS", "Fiendship_Skill_Duration"));
            this.Rows.Add(new QuestsRow("UseThunderstrike8", "TRUE", "107", "UseAbility", "Thunder", "8", "QuestRewardGemsS", "ID_QUEST_USE_ABILITY", "Icon_Power_Damage_Boost"));
            this.Rows.Add(new QuestsRow("UpgradeMoose10", "TRUE", "108", "UpgradeHero", "MOOSE", "10", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Moose_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("RescueNog", "TRUE", "109", "RescueHero", "NOG", "1", "QuestRewardGemsS", "ID_QUEST_RESCUE_HERO", "Nog_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("UpgradeFireball10", "TRUE", "110", "UpgradeAbility", "Fireball", "10", "QuestRewardGemsS", "ID_QUEST_UPGRADE_ABILITY", "Icon_Power_Fireball"));
            this.Rows.Add(new QuestsRow("UpgradeGordon150", "TRUE", "111", "UpgradeHero", "GORDON", "150", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Gordon_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("DefeatSlugs750", "TRUE", "112", "DefeatSlugs", "", "750", "QuestRewardGemsS", "ID_QUEST_DEFEAT_SLUGS", "Icon_Slugs"));
            this.Rows.Add(new QuestsRow("UseAutoSlap30", "TRUE", "113", "UseAbility", "AutoTapBoost", "30", "QuestRewardGemsS", "ID_QUEST_USE_ABILITY", "Icon_Power_Tapster"));
            this.Rows.Add(new QuestsRow("UpgradeNog10", "TRUE", "114", "UpgradeHero", "NOG", "10", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Nog_Avatar_Level_1"));
            this.Rows.Add(new QuestsRow("OfflineCoins10", "TRUE", "115", "OfflineCoins", "", "72", "QuestRewardGemsM", "ID_QUEST_OFFLINE_COINS", "Fiendship_Skill_Duration"));
            this.Rows.Add(new QuestsRow("UpgradeVega200", "TRUE", "115", "UpgradeHero", "VEGA", "200", "QuestRewardGemsS", "ID_QUEST_UPGRADE_HERO", "Vega_Avatar_Level_1"));
            // From position 123 to the end, every row passes "FALSE" and "0" as its second and
            // third arguments and "QuestRewardGemsVS" as its seventh. Rows 0 to 122 all pass
            // "TRUE" instead. The rowIds lookups treat these rows like any other.
            this.Rows.Add(new QuestsRow("DefeatSlugs1000", "FALSE", "0", "DefeatSlugs", "", "1000", "QuestRewardGemsVS", "ID_QUEST_DEFEAT_SLUGS", "Icon_Slugs"));
            this.Rows.Add(new QuestsRow("DefeatSlugs1500", "FALSE", "0", "DefeatSlugs", "", "1500", "QuestRewardGemsVS", "ID_QUEST_DEFEAT_SLUGS", "Icon_Slugs"));
            this.Rows.Add(new QuestsRow("DefeatBossSlugs300", "FALSE", "0", "DefeatBossSlugs", "", "300", "QuestRewardGemsVS", "ID_QUEST_DEFEAT_BOSSES", "Icon_Boss_Quest"));
            this.Rows.Add(new QuestsRow("DefeatBossSlugs600", "FALSE", "0", "DefeatBossSlugs", "", "600", "QuestRewardGemsVS", "ID_QUEST_DEFEAT_BOSSES", "Icon_Boss_Quest"));
            this.Rows.Add(new QuestsRow("UsePortalDynamic", "FALSE", "0", "UsePortal", "", "5", "QuestRewardGemsVS", "ID_QUEST_USE_PORTAL", "Quest_Icon_Portal"));
            this.Rows.Add(new QuestsRow("UseAutoSlapperDynamic", "FALSE", "0", "UseAbility", "AutoTapBoost", "30", "QuestRewardGemsVS", "ID_QUEST_USE_ABILITY", "Icon_Power_Tapster"));
            this.Rows.Add(new QuestsRow("UseCoinStormDynamic", "FALSE", "0", "UseAbility", "Tap2Mite", "15", "QuestRewardGemsVS", "ID_QUEST_USE_ABILITY", "Icon_Power_Mites"));
            this.Rows.Add(new QuestsRow("UseFireballDynamic", "FALSE", "0", "UseAbility", "Fireball", "25", "QuestRewardGemsVS", "ID_QUEST_USE_ABILITY", "Icon_Power_Fireball"));
            this.Rows.Add(new QuestsRow("UseSlugmageddonDynamic", "FALSE", "0", "UseAbility", "Slugmageddon", "10", "QuestRewardGemsVS", "ID_QUEST_USE_ABILITY", "Icon_Power_Blast"));
            this.Rows.Add(new QuestsRow("UseThunderDynamic", "FALSE", "0", "UseAbility", "Thunder", "5", "QuestRewardGemsVS", "ID_QUEST_USE_ABILITY", "Icon_Power_Damage_Boost"));
        }

        /// <summary>
        /// Resolves a quest by its rowIds member name and returns it typed as the interface.
        /// Enum.Parse maps the text to an enum value, case-sensitively as this overload does, and
        /// the cast turns that value into a list position used to index Rows. For example,
        /// "RescueKwincy" parses to 9 and returns the tenth row added by the constructor.
        /// </summary>
        public IGoogle2uRow GetGenRow(string in_RowString)
        {
            // Stays null when the lookup throws, so a bad name gives the caller null rather than
            // an exception, and callers must check for it.
            IGoogle2uRow row = null;
            try
            {
                // Enum.Parse also accepts numeric text. "12" parses to 12 and returns the
                // RescueBob row, while "200" parses to an undefined value and Rows[200] throws
                // ArgumentOutOfRangeException. That exception, and the ArgumentNullException
                // raised for a null string, both derive from ArgumentException, so they also reach
                // the handler below, as does the exception for an empty string.
                row = Rows[(int)System.Enum.Parse(typeof(Quests.rowIds), in_RowString)];
            }
            catch (System.ArgumentException)
            {
                // The message says the string is not an enum member even when it parsed as a
                // number that fell outside Rows, as "200" does.
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }
            return row;
        }

        /// <summary>
        /// Typed lookup: the enum value is the list position, so no parsing happens and the cost is
        /// a single list index. Every defined rowIds member, from 0 to 132, lands on a populated
        /// slot because the constructor adds 133 rows.
        /// </summary>
        public IGoogle2uRow GetGenRow(Quests.rowIds in_RowID)
        {
            IGoogle2uRow row = null;
            try
            {
                // (int)rowIds.RescueBob is 12, so this returns Rows[12], the RescueBob row.
                row = Rows[(int)in_RowID];
            }
            catch (KeyNotFoundException ex)
            {
                Debug.LogError(in_RowID + " not found: " + ex.Message);
            }
            // Returns the row typed as IGoogle2uRow. GetRow with the same id returns the same
            // object typed as QuestsRow.
            return row;
        }

        /// <summary>
        /// Performs the same lookup as GetGenRow(rowIds) but keeps the concrete QuestsRow type, so
        /// callers can use its members without a cast.
        /// </summary>
        public QuestsRow GetRow(Quests.rowIds in_RowID)
        {
            QuestsRow row = null;
            try
            {
                // For example, rowIds.UseThunderDynamic is 132, the last position, so this returns
                // the final row added by the constructor.
                row = Rows[(int)in_RowID];
            }
            catch (KeyNotFoundException ex)
            {
                Debug.LogError(in_RowID + " not found: " + ex.Message);
            }
            return row;
        }

        /// <summary>
        /// String counterpart of GetRow(rowIds) that parses the same way as GetGenRow(string). It
        /// accepts exact member names or numeric text, and a name that differs only in case, such
        /// as "beatstage10", fails to parse.
        /// </summary>
        public QuestsRow GetRow(string in_RowString)
        {
            QuestsRow row = null;
            try
            {
                // For example, "UpgradeTemper10" parses to 1 and returns the second row added,
                // whose fifth argument is "TEMPER".
                row = Rows[(int)System.Enum.Parse(typeof(Quests.rowIds), in_RowString)];
            }
            catch (System.ArgumentException)
            {
                // Logs to Unity's console and swallows the exception, so execution continues and
                // the method returns null.
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }
            // Returns null after a failed parse or an out-of-range numeric string, and otherwise
            // the row at the parsed position.
            return row;
        }
    }
}
