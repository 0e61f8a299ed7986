/*
 * Builds a fixed in-memory table of 400 event stage records and hands it out through one shared,
 * lazily created instance. The private constructor appends one EventStagesRow per stage, sixteen
 * strings each, in exactly the order of the rowIds enumeration and the rowNames array. Because of
 * that shared order, an enumeration value's integer is also that row's index in Rows. Callers
 * reach the table through Instance, whose nested holder class builds it on first use. Lookups by
 * enumeration value cast it to int and index Rows; lookups by name parse it with Enum.Parse first,
 * and for a bad name log through Unity's Debug.LogError and return null.
 */
using System;
using UnityEngine;


namespace Google2u
{
    /// <summary>
    /// Sealed, so no subclass can add its own construction path; with the private constructor
    /// below, the instance made by the nested holder class is the only EventStages object the shown
    /// code creates. It implements IGoogle2uDB and offers two families of lookup. The two GetGenRow
    /// overloads return rows as IGoogle2uRow, while the two GetRow overloads return the concrete
    /// EventStagesRow. Both families read the same Rows list.
    /// </summary>
    public sealed class EventStages : IGoogle2uDB
    {

        /// <summary>
        /// Holds the 400 row names as plain strings in the same sequence as rowIds. Indices 0 to
        /// 199 are EvtStage1 to EvtStage200, and indices 200 to 399 are TheHillsHaveIce1 to
        /// TheHillsHaveIce200. So rowNames[i] is the name of (rowIds)i and also the first
        /// constructor argument of Rows[i]; for example, rowNames[202] is "TheHillsHaveIce3". The
        /// array is public and writable, and replacing an entry changes only this array, not the
        /// enumeration or the rows. A new stage has to be added here, in the enumeration and in the
        /// constructor, all at the same position.
        /// </summary>
        public string[] rowNames = new string[] { "EvtStage1", "EvtStage2", "EvtStage3", "EvtStage4", "EvtStage5", "EvtStage6", "EvtStage7", "EvtStage8", "EvtStage9", "EvtStage10", "EvtStage11", "EvtStage12", "EvtStage13", "EvtStage14", "EvtStage15", "EvtStage16", "EvtStage17", "EvtStage18", "EvtStage19", "EvtStage20", "EvtStage21", "EvtStage22", "EvtStage23", "EvtStage24", "EvtStage25", "EvtStage26", "EvtStage27", "EvtStage28", "EvtStage29", "EvtStage30", "EvtStage31", "EvtStage32", "EvtStage33", "EvtStage34", "EvtStage35", "EvtStage36", "EvtStage37", "EvtStage38", "EvtStage39", "EvtStage40", "EvtStage41", "EvtStage42", "EvtStage43", "EvtStage44", "EvtStage45", "EvtStage46", "EvtStage47", "EvtStage48", "EvtStage49", "EvtStage50", "EvtStage51", "EvtStage52", "EvtStage53", "EvtStage54", "EvtStage55", "EvtStage56", "EvtStage57", "EvtStage58", "EvtStage59", "EvtStage60", "EvtStage61", "EvtStage62", "EvtStage63", "EvtStage64", "EvtStage65", "EvtStage66", "EvtStage67", "EvtStage68", "EvtStage69", "EvtStage70", "EvtStage71", "EvtStage72", "EvtStage73", "EvtStage74", "EvtStage75", "EvtStage76", "EvtStage77", "EvtStage78", "EvtStage79", "EvtStage80", "EvtStage81", "EvtStage82", "EvtStage83", "EvtStage84", "EvtStage85", "EvtStage86", "EvtStage87", "EvtStage88", "EvtStage89", "EvtStage90", "EvtStage91", "EvtStage92", "EvtStage93", "EvtStage94", "EvtStage95", "EvtStage96", "EvtStage97", "EvtStage98", "EvtStage99", "EvtStage100", "EvtStage101", "EvtStage102", "EvtStage103", "EvtStage104", "EvtStage105", "EvtStage106", "EvtStage107", "EvtStage108", "EvtStage109", "EvtStage110", "EvtStage111", "EvtStage112", "EvtStage113", "EvtStage114", "EvtStage115", "EvtStage116", "EvtStage117", "EvtStage118", "EvtStage119", "EvtStage120", "EvtStage121", "EvtStage122", "EvtStage123", "EvtStage124", "EvtStage125", "EvtStage126", "EvtStage127", "EvtStage128", "EvtStage129", "EvtStage130", "EvtStage131", "EvtStage132", "EvtStage133", "EvtStage134", "EvtStage135", "EvtStage136", "EvtStage137", "EvtStage138", "EvtStage139", "EvtStage140", "EvtStage141", "EvtStage142", "EvtStage143", "EvtStage144", "EvtStage145", "EvtStage146", "EvtStage147", "EvtStage148", "EvtStage149", "EvtStage150", "EvtStage151", "EvtStage152", "EvtStage153", "EvtStage154", "EvtStage155", "EvtStage156", "EvtStage157", "EvtStage158", "EvtStage159", "EvtStage160", "EvtStage161", "EvtStage162", "EvtStage163", "EvtStage164", "EvtStage165", "EvtStage166", "EvtStage167", "EvtStage168", "EvtStage169", "EvtStage170", "EvtStage171", "EvtStage172", "EvtStage173", "EvtStage174", "EvtStage175", "EvtStage176", "EvtStage177", "EvtStage178", "EvtStage179", "EvtStage180", "EvtStage181", "EvtStage182", "EvtStage183", "EvtStage184", "EvtStage185", "EvtStage186", "EvtStage187", "EvtStage188", "EvtStage189", "EvtStage190", "EvtStage191", "EvtStage192", "EvtStage193", "EvtStage194", "EvtStage195", "EvtStage196", "EvtStage197", "EvtStage198", "EvtStage199", "EvtStage200", "TheHillsHaveIce1", "TheHillsHaveIce2", "TheHillsHaveIce3", "TheHillsHaveIce4", "TheHillsHaveIce5", "TheHillsHaveIce6", "TheHillsHaveIce7", "TheHillsHaveIce8", "TheHillsHaveIce9", "TheHillsHaveIce10", "TheHillsHaveIce11", "TheHillsHaveIce12", "TheHillsHaveIce13", "TheHillsHaveIce14", "TheHillsHaveIce15", "TheHillsHaveIce16", "TheHillsHaveIce17", "TheHillsHaveIce18", "TheHillsHaveIce19", "TheHillsHaveIce20", "TheHillsHaveIce21", "TheHillsHaveIce22", "TheHillsHaveIce23", "TheHillsHaveIce24", "TheHillsHaveIce25", "TheHillsHaveIce26", "TheHillsHaveIce27", "TheHillsHaveIce28", "TheHillsHaveIce29", "TheHillsHaveIce30", "TheHillsHaveIce31", "TheHillsHaveIce32", "TheHillsHaveIce33", "TheHillsHaveIce34", "TheHillsHaveIce35", "TheHillsHaveIce36", "TheHillsHaveIce37", "TheHillsHaveIce38", "TheHillsHaveIce39", "TheHillsHaveIce40", "TheHillsHaveIce41", "TheHillsHaveIce42", "TheHillsHaveIce43", "TheHillsHaveIce44", "TheHillsHaveIce45", "TheHillsHaveIce46", "TheHillsHaveIce47", "TheHillsHaveIce48", "TheHillsHaveIce49", "TheHillsHaveIce50", "TheHillsHaveIce51", "TheHillsHaveIce52", "TheHillsHaveIce53", "TheHillsHaveIce54", "TheHillsHaveIce55", "TheHillsHaveIce56", "TheHillsHaveIce57", "TheHillsHaveIce58", "TheHillsHaveIce59", "TheHillsHaveIce60", "TheHillsHaveIce61", "TheHillsHaveIce62", "TheHillsHaveIce63", "TheHillsHaveIce64", "TheHillsHaveIce65", "TheHillsHaveIce66", "TheHillsHaveIce67", "TheHillsHaveIce68", "TheHillsHaveIce69", "TheHillsHaveIce70", "TheHillsHaveIce71", "TheHillsHaveIce72", "TheHillsHaveIce73", "TheHillsHaveIce74", "TheHillsHaveIce75", "TheHillsHaveIce76", "TheHillsHaveIce77", "TheHillsHaveIce78", "TheHillsHaveIce79", "TheHillsHaveIce80", "TheHillsHaveIce81", "TheHillsHaveIce82", "TheHillsHaveIce83", "TheHillsHaveIce84", "TheHillsHaveIce85", "TheHillsHaveIce86", "TheHillsHaveIce87", "TheHillsHaveIce88", "TheHillsHaveIce89", "TheHillsHaveIce90", "TheHillsHaveIce91", "TheHillsHaveIce92", "TheHillsHaveIce93", "TheHillsHaveIce94", "TheHillsHaveIce95", "TheHillsHaveIce96", "TheHillsHaveIce97", "TheHillsHaveIce98", "TheHillsHaveIce99", "TheHillsHaveIce100", "TheHillsHaveIce101", "TheHillsHaveIce102", "TheHillsHaveIce103", "TheHillsHaveIce104", "TheHillsHaveIce105", "TheHillsHaveIce106", "TheHillsHaveIce107", "TheHillsHaveIce108", "TheHillsHaveIce109", "TheHillsHaveIce110", "TheHillsHaveIce111", "TheHillsHaveIce112", "TheHillsHaveIce113", "TheHillsHaveIce114", "TheHillsHaveIce115", "TheHillsHaveIce116", "TheHillsHaveIce117", "TheHillsHaveIce118", "TheHillsHaveIce119", "TheHillsHaveIce120", "TheHillsHaveIce121", "TheHillsHaveIce122", "TheHillsHaveIce123", "TheHillsHaveIce124", "TheHillsHaveIce125", "TheHillsHaveIce126", "TheHillsHaveIce127", "TheHillsHaveIce128", "TheHillsHaveIce129", "TheHillsHaveIce130", "TheHillsHaveIce131", "TheHillsHaveIce132", "TheHillsHaveIce133", "TheHillsHaveIce134", "TheHillsHaveIce135", "TheHillsHaveIce136", "TheHillsHaveIce137", "TheHillsHaveIce138", "TheHillsHaveIce139", "TheHillsHaveIce140", "TheHillsHaveIce141", "TheHillsHaveIce142", "TheHillsHaveIce143", "TheHillsHaveIce144", "TheHillsHaveIce145", "TheHillsHaveIce146", "TheHillsHaveIce147", "TheHillsHaveIce148", "TheHillsHaveIce149", "TheHillsHaveIce150", "TheHillsHaveIce151", "TheHillsHaveIce152", "TheHillsHaveIce153", "TheHillsHaveIce154", "TheHillsHaveIce155", "TheHillsHaveIce156", "TheHillsHaveIce157", "TheHillsHaveIce158", "TheHillsHaveIce159", "TheHillsHaveIce160", "TheHillsHaveIce161", "TheHillsHaveIce162", "TheHillsHaveIce163", "TheHillsHaveIce164", "TheHillsHaveIce165", "TheHillsHaveIce166", "TheHillsHaveIce167", "TheHillsHaveIce168", "TheHillsHaveIce169", "TheHillsHaveIce170", "TheHillsHaveIce171", "TheHillsHaveIce172", "TheHillsHaveIce173", "TheHillsHaveIce174", "TheHillsHaveIce175", "TheHillsHaveIce176", "TheHillsHaveIce177", "TheHillsHaveIce178", "TheHillsHaveIce179", "TheHillsHaveIce180", "TheHillsHaveIce181", "TheHillsHaveIce182", "TheHillsHaveIce183", "TheHillsHaveIce184", "TheHillsHaveIce185", "TheHillsHaveIce186", "TheHillsHaveIce187", "TheHillsHaveIce188", "TheHillsHaveIce189", "TheHillsHaveIce190", "TheHillsHaveIce191", "TheHillsHaveIce192", "TheHillsHaveIce193", "TheHillsHaveIce194", "TheHillsHaveIce195", "TheHillsHaveIce196", "TheHillsHaveIce197", "TheHillsHaveIce198", "TheHillsHaveIce199", "TheHillsHaveIce200" };

        /// <summary>
        /// Holds the table itself. The field initializer runs before the constructor body, so the
        /// Add calls below always find an empty list ready. Every lookup method indexes this list
        /// by position using the enumeration value, which makes the order of the Add calls the only
        /// link between a name and its row: Rows[i] must be the row for (rowIds)i. The field is
        /// public and mutable, so inserting, removing or sorting entries from outside shifts every
        /// later index, and lookups then return a different stage than the one asked for.
        /// </summary>
        public System.Collections.Generic.List<EventStagesRow> Rows = new System.Collections.Generic.List<EventStagesRow>();

        /// <summary>
        /// Declares one member per row. With no explicit values, C# numbers the members from 0 in
        /// declaration order, so EvtStage1 is 0 and TheHillsHaveIce200 is 399. These integers are
        /// what the lookup methods use as list indices. The member names are the only names the
        /// string overloads accept through Enum.Parse, and they are matched case-sensitively.
        /// Inserting a member anywhere but at the end renumbers every member after it, so the
        /// constructor's Add order has to change in step.
        /// </summary>
        public enum rowIds
        {
            /// <summary>
            /// Value 0: rowIds.EvtStage1 selects Rows[0], the first row the constructor adds, whose
            /// first argument is also "EvtStage1".
            /// </summary>
            EvtStage1,
            EvtStage2,
            EvtStage3,
            EvtStage4,
            EvtStage5,
            EvtStage6,
            EvtStage7,
            EvtStage8,
            EvtStage9,
            EvtStage10,
            EvtStage11,
            EvtStage12,
            EvtStage13,
            EvtStage14,
            EvtStage15,
            EvtStage16,
            EvtStage17,
            EvtStage18,
            EvtStage19,
            EvtStage20,
            EvtStage21,
            EvtStage22,
            EvtStage23,
            EvtStage24,
            EvtStage25,
            EvtStage26,
            EvtStage27,
            EvtStage28,
            EvtStage29,
            EvtStage30,
            EvtStage31,
            EvtStage32,
            EvtStage33,
            EvtStage34,
            EvtStage35,
            EvtStage36,
            EvtStage37,
            EvtStage38,
            EvtStage39,
            EvtStage40,
            EvtStage41,
            EvtStage42,
            EvtStage43,
            EvtStage44,
            EvtStage45,
            EvtStage46,
            EvtStage47,
            EvtStage48,
            EvtStage49,
            /// <summary>
            /// Value 49, one less than the stage number as for every member of this block.
            /// GetRow(rowIds.EvtStage50) reads the first row in the table whose fourth argument is
            /// "TRUE".
            /// </summary>
            EvtStage50,
            EvtStage51,
            EvtStage52,
            EvtStage53,
            EvtStage54,
            EvtStage55,
            EvtStage56,
            EvtStage57,
            EvtStage58,
            EvtStage59,
            EvtStage60,
            EvtStage61,
            EvtStage62,
            EvtStage63,
            EvtStage64,
            EvtStage65,
            EvtStage66,
            EvtStage67,
            EvtStage68,
            EvtStage69,
            EvtStage70,
            EvtStage71,
            EvtStage72,
            EvtStage73,
            EvtStage74,
            EvtStage75,
            EvtStage76,
            EvtStage77,
            EvtStage78,
            EvtStage79,
            EvtStage80,
            EvtStage81,
            EvtStage82,
            EvtStage83,
            EvtStage84,
            EvtStage85,
            EvtStage86,
            EvtStage87,
            EvtStage88,
            EvtStage89,
            EvtStage90,
            EvtStage91,
            EvtStage92,
            EvtStage93,
            EvtStage94,
            EvtStage95,
            EvtStage96,
            EvtStage97,
            EvtStage98,
            EvtStage99,
            /// <summary>
            /// Value 99 because numbering starts at 0. GetRow(rowIds.EvtStage100) therefore reads
            /// Rows[99], built by the hundredth Add call, which is the second "TRUE" row of the
            /// SlugsInSpace block.
            /// </summary>
            EvtStage100,
            EvtStage101,
            EvtStage102,
            EvtStage103,
            EvtStage104,
            EvtStage105,
            EvtStage106,
            EvtStage107,
            EvtStage108,
            EvtStage109,
            EvtStage110,
            EvtStage111,
            EvtStage112,
            EvtStage113,
            EvtStage114,
            EvtStage115,
            EvtStage116,
            EvtStage117,
            EvtStage118,
            EvtStage119,
            EvtStage120,
            EvtStage121,
            EvtStage122,
            EvtStage123,
            EvtStage124,
            EvtStage125,
            EvtStage126,
            EvtStage127,
            EvtStage128,
            EvtStage129,
            EvtStage130,
            EvtStage131,
            EvtStage132,
            EvtStage133,
            EvtStage134,
            EvtStage135,
            EvtStage136,
            EvtStage137,
            EvtStage138,
            EvtStage139,
            EvtStage140,
            EvtStage141,
            EvtStage142,
            EvtStage143,
            EvtStage144,
            EvtStage145,
            EvtStage146,
            EvtStage147,
            EvtStage148,
            EvtStage149,
            /// <summary>
            /// Value 149, pointing at the third "TRUE" row of the SlugsInSpace block, whose sixth
            /// argument is "2".
            /// </summary>
            EvtStage150,
            EvtStage151,
            EvtStage152,
            EvtStage153,
            EvtStage154,
            EvtStage155,
            EvtStage156,
            EvtStage157,
            EvtStage158,
            EvtStage159,
            EvtStage160,
            EvtStage161,
            EvtStage162,
            EvtStage163,
            EvtStage164,
            EvtStage165,
            EvtStage166,
            EvtStage167,
            EvtStage168,
            EvtStage169,
            EvtStage170,
            EvtStage171,
            EvtStage172,
            EvtStage173,
            EvtStage174,
            EvtStage175,
            EvtStage176,
            EvtStage177,
            EvtStage178,
            EvtStage179,
            EvtStage180,
            EvtStage181,
            EvtStage182,
            EvtStage183,
            EvtStage184,
            EvtStage185,
            EvtStage186,
            EvtStage187,
            EvtStage188,
            EvtStage189,
            EvtStage190,
            EvtStage191,
            EvtStage192,
            EvtStage193,
            EvtStage194,
            EvtStage195,
            EvtStage196,
            EvtStage197,
            EvtStage198,
            EvtStage199,
            /// <summary>
            /// Value 199, the last member of the first block; rowIds.EvtStage200 reads Rows[199],
            /// the final SlugsInSpace row and the only one using ID_EVENT_SIS_BOSS_FINAL.
            /// </summary>
            EvtStage200,
            /// <summary>
            /// Value 200. The numeric suffix restarts at 1 here, so within this block a member's
            /// integer is its suffix plus 199; for example, TheHillsHaveIce3 is 202.
            /// </summary>
            TheHillsHaveIce1,
            TheHillsHaveIce2,
            TheHillsHaveIce3,
            TheHillsHaveIce4,
            TheHillsHaveIce5,
            TheHillsHaveIce6,
            TheHillsHaveIce7,
            TheHillsHaveIce8,
            TheHillsHaveIce9,
            TheHillsHaveIce10,
            TheHillsHaveIce11,
            TheHillsHaveIce12,
            TheHillsHaveIce13,
            TheHillsHaveIce14,
            TheHillsHaveIce15,
            TheHillsHaveIce16,
            TheHillsHaveIce17,
            TheHillsHaveIce18,
            TheHillsHaveIce19,
            TheHillsHaveIce20,
            TheHillsHaveIce21,
            TheHillsHaveIce22,
            TheHillsHaveIce23,
            TheHillsHaveIce24,
            /// <summary>
            /// Value 224 (25 plus 199), the index of the first "TRUE" row in the TheHillsHaveIce
            /// block.
            /// </summary>
            TheHillsHaveIce25,
            TheHillsHaveIce26,
            TheHillsHaveIce27,
            TheHillsHaveIce28,
            TheHillsHaveIce29,
            TheHillsHaveIce30,
            TheHillsHaveIce31,
            TheHillsHaveIce32,
            TheHillsHaveIce33,
            TheHillsHaveIce34,
            TheHillsHaveIce35,
            TheHillsHaveIce36,
            TheHillsHaveIce37,
            TheHillsHaveIce38,
            TheHillsHaveIce39,
            TheHillsHaveIce40,
            TheHillsHaveIce41,
            TheHillsHaveIce42,
            TheHillsHaveIce43,
            TheHillsHaveIce44,
            TheHillsHaveIce45,
            TheHillsHaveIce46,
            TheHillsHaveIce47,
            TheHillsHaveIce48,
            TheHillsHaveIce49,
            /// <summary>
            /// Value 249 (50 plus 199), the index of that block's second flagged row, whose sixth
            /// argument is "1".
            /// </summary>
            TheHillsHaveIce50,
            TheHillsHaveIce51,
            TheHillsHaveIce52,
            TheHillsHaveIce53,
            TheHillsHaveIce54,
            TheHillsHaveIce55,
            TheHillsHaveIce56,
            TheHillsHaveIce57,
            TheHillsHaveIce58,
            TheHillsHaveIce59,
            TheHillsHaveIce60,
            TheHillsHaveIce61,
            TheHillsHaveIce62,
            TheHillsHaveIce63,
            TheHillsHaveIce64,
            TheHillsHaveIce65,
            TheHillsHaveIce66,
            TheHillsHaveIce67,
            TheHillsHaveIce68,
            TheHillsHaveIce69,
            TheHillsHaveIce70,
            TheHillsHaveIce71,
            TheHillsHaveIce72,
            TheHillsHaveIce73,
            TheHillsHaveIce74,
            TheHillsHaveIce75,
            TheHillsHaveIce76,
            TheHillsHaveIce77,
            TheHillsHaveIce78,
            TheHillsHaveIce79,
            TheHillsHaveIce80,
            TheHillsHaveIce81,
            TheHillsHaveIce82,
            TheHillsHaveIce83,
            TheHillsHaveIce84,
            TheHillsHaveIce85,
            TheHillsHaveIce86,
            TheHillsHaveIce87,
            TheHillsHaveIce88,
            TheHillsHaveIce89,
            TheHillsHaveIce90,
            TheHillsHaveIce91,
            TheHillsHaveIce92,
            TheHillsHaveIce93,
            TheHillsHaveIce94,
            TheHillsHaveIce95,
            TheHillsHaveIce96,
            TheHillsHaveIce97,
            TheHillsHaveIce98,
            TheHillsHaveIce99,
            /// <summary>
            /// Value 299 (100 plus 199), the index of the flagged row with sixth argument "2" in
            /// the second block.
            /// </summary>
            TheHillsHaveIce100,
            TheHillsHaveIce101,
            TheHillsHaveIce102,
            TheHillsHaveIce103,
            TheHillsHaveIce104,
            TheHillsHaveIce105,
            TheHillsHaveIce106,
            TheHillsHaveIce107,
            TheHillsHaveIce108,
            TheHillsHaveIce109,
            TheHillsHaveIce110,
            TheHillsHaveIce111,
            TheHillsHaveIce112,
            TheHillsHaveIce113,
            TheHillsHaveIce114,
            TheHillsHaveIce115,
            TheHillsHaveIce116,
            TheHillsHaveIce117,
            TheHillsHaveIce118,
            TheHillsHaveIce119,
            TheHillsHaveIce120,
            TheHillsHaveIce121,
            TheHillsHaveIce122,
            TheHillsHaveIce123,
            TheHillsHaveIce124,
            TheHillsHaveIce125,
            TheHillsHaveIce126,
            TheHillsHaveIce127,
            TheHillsHaveIce128,
            TheHillsHaveIce129,
            TheHillsHaveIce130,
            TheHillsHaveIce131,
            TheHillsHaveIce132,
            TheHillsHaveIce133,
            TheHillsHaveIce134,
            TheHillsHaveIce135,
            TheHillsHaveIce136,
            TheHillsHaveIce137,
            TheHillsHaveIce138,
            TheHillsHaveIce139,
            TheHillsHaveIce140,
            TheHillsHaveIce141,
            TheHillsHaveIce142,
            TheHillsHaveIce143,
            TheHillsHaveIce144,
            TheHillsHaveIce145,
            TheHillsHaveIce146,
            TheHillsHaveIce147,
            TheHillsHaveIce148,
            TheHillsHaveIce149,
            /// <summary>
            /// Value 349 (150 plus 199); GetRow(rowIds.TheHillsHaveIce150) returns the row with
            /// "DENNIS" in its eleventh slot.
            /// </summary>
            TheHillsHaveIce150,
            TheHillsHaveIce151,
            TheHillsHaveIce152,
            TheHillsHaveIce153,
            TheHillsHaveIce154,
            TheHillsHaveIce155,
            TheHillsHaveIce156,
            TheHillsHaveIce157,
            TheHillsHaveIce158,
            TheHillsHaveIce159,
            TheHillsHaveIce160,
            TheHillsHaveIce161,
            TheHillsHaveIce162,
            TheHillsHaveIce163,
            TheHillsHaveIce164,
            TheHillsHaveIce165,
            TheHillsHaveIce166,
            TheHillsHaveIce167,
            TheHillsHaveIce168,
            TheHillsHaveIce169,
            TheHillsHaveIce170,
            TheHillsHaveIce171,
            TheHillsHaveIce172,
            TheHillsHaveIce173,
            TheHillsHaveIce174,
            TheHillsHaveIce175,
            TheHillsHaveIce176,
            TheHillsHaveIce177,
            TheHillsHaveIce178,
            TheHillsHaveIce179,
            TheHillsHaveIce180,
            TheHillsHaveIce181,
            TheHillsHaveIce182,
            TheHillsHaveIce183,
            TheHillsHaveIce184,
            TheHillsHaveIce185,
            TheHillsHaveIce186,
            TheHillsHaveIce187,
            TheHillsHaveIce188,
            TheHillsHaveIce189,
            TheHillsHaveIce190,
            TheHillsHaveIce191,
            TheHillsHaveIce192,
            TheHillsHaveIce193,
            TheHillsHaveIce194,
            TheHillsHaveIce195,
            TheHillsHaveIce196,
            TheHillsHaveIce197,
            TheHillsHaveIce198,
            TheHillsHaveIce199,
            /// <summary>
            /// Value 399, which equals Rows.Count minus 1 once the constructor has run. The
            /// trailing comma is legal C#. A member appended after this one would get 400 and would
            /// need a 401st Add call before it could be looked up.
            /// </summary>
            TheHillsHaveIce200,
        }

        /// <summary>
        /// Private, so the only construction in the shown code is the static initializer in the
        /// nested holder class, which runs it once. It appends 400 rows in enumeration order, and
        /// the first argument of each call spells that row's enumeration name. Nothing here checks
        /// that name against the row's position, so keeping the two aligned is a manual rule. Every
        /// call passes exactly sixteen strings, with empty strings in unused trailing slots. Flags
        /// appear as the text "TRUE" or "FALSE", not as bool values.
        /// </summary>
        private EventStages()
        {
            // Index 0. Across all 400 rows the second argument is "Event". The third is
            // "SlugsInSpace" for indices 0 to 199 and "TheHillsHaveIce" for indices 200 to 399.
            // This row shows the plain form most rows use: fourth "FALSE", fifth empty and sixth
            // "0"; seventh "None", with the eighth, tenth and eleventh left empty; ninth "Space
            // Outer"; then "Rook" and "Pawn" followed by three empty strings.
            this.Rows.Add(new EventStagesRow("EvtStage1","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage2","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            // Index 2, the first row whose seventh argument is not "None". In every such row of
            // this table the eighth argument is an ID_ string and the tenth is "BOSS", while rows
            // with "None" leave both empty. The eleventh argument varies: "LAPOLEON" here,
            // "BossDefeatGacha" on most boss rows, and empty only on EvtStage200 and
            // TheHillsHaveIce200. The trailing five slots hold "Pikku", "Pepe", "PikkuTeam" and
            // two empty strings.
            this.Rows.Add(new EventStagesRow("EvtStage3","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_01","Space Indoor","BOSS","LAPOLEON","Pikku","Pepe","PikkuTeam","",""));
            this.Rows.Add(new EventStagesRow("EvtStage4","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            // Index 4. "Green" in the eleventh slot is one of several colour words that take the
            // place of "BossDefeatGacha" on a few rows: Green at EvtStage5, Yellow at 16, Blue at
            // 32, Red at 55 and 70, and Purple at 83. The TheHillsHaveIce block repeats Green,
            // Yellow, Blue and Red at the same stage numbers but puts Purple at 152. The eighth
            // argument, ID_EVENT_SIS_BOSS_02, continues the numbering begun two rows earlier.
            this.Rows.Add(new EventStagesRow("EvtStage5","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_02","Space Indoor","BOSS","Green","Pawn","Rook","","",""));
            // Index 5, the first row with "BossDefeatGacha" in the eleventh slot. That value then
            // becomes the usual one for boss rows in both blocks, with the named and colour values
            // as exceptions. This row uses "Space Outer" with a boss, while EvtStage3 and 5 use
            // "Space Indoor".
            this.Rows.Add(new EventStagesRow("EvtStage6","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_03","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage7","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage8","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_04","Space Indoor","BOSS","BossDefeatGacha","Pikku","Pepe","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage9","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage10","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_05","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage11","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            // Index 11. "Dumbie", "Pepe" and "PikkuTeam" fill the first three of the five trailing
            // slots. Across the table, every row fills at least two of these slots and at most all
            // five. The filled slots usually come first, with the gaps shown at EvtStage25 and 89.
            this.Rows.Add(new EventStagesRow("EvtStage12","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_06","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Pepe","PikkuTeam","",""));
            // Index 12, the first "None" row with "Space Indoor". The ninth argument takes either
            // space value whether or not the seventh is "None", so the two columns vary
            // independently in this block.
            this.Rows.Add(new EventStagesRow("EvtStage13","Event","SlugsInSpace","FALSE","","0","None","","Space Indoor","","","Rook","Pawn","Lola","",""));
            // Index 13. "VEGA" in the eleventh slot is another named value used in place of
            // "BossDefeatGacha", like "LAPOLEON" earlier and "NOG", "MOOSE", "KARMA", "JOJO" and
            // "HOWIE" later in this block.
            this.Rows.Add(new EventStagesRow("EvtStage14","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_07","Space Outer","BOSS","VEGA","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage15","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage16","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_08","Space Outer","BOSS","Yellow","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage17","Event","SlugsInSpace","FALSE","","0","None","","Space Indoor","","","Jelly","Pawn","Facie","",""));
            // Index 17. Four trailing slots are filled here, starting with "PikkuTeam", which
            // elsewhere appears in the second, third or fourth slot. A given name is therefore not
            // tied to one column among the five trailing arguments.
            this.Rows.Add(new EventStagesRow("EvtStage18","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_09","Space Indoor","BOSS","BossDefeatGacha","PikkuTeam","Rook","Pawn","Lola",""));
            this.Rows.Add(new EventStagesRow("EvtStage19","Event","SlugsInSpace","FALSE","","0","None","","Space Indoor","","","Dumbie","Pawn","PikkuTeam","",""));
            // Index 19. The seventh argument is "Devourer" rather than "Devourer_Alien"; the
            // SlugsInSpace block mixes both values. The eighth argument keeps its own sequence,
            // ID_EVENT_SIS_BOSS_10 here, whichever of the two is used.
            this.Rows.Add(new EventStagesRow("EvtStage20","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_10","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage21","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage22","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_11","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage23","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            // Index 23. "Lola" fills two adjacent slots, so the values within one row's trailing
            // five are not necessarily distinct. Repeats also occur with "Pepe" at EvtStage38,
            // "PikkuFullTeam" at 53 and "PikkuTeam" at 74.
            this.Rows.Add(new EventStagesRow("EvtStage24","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_12","Space Indoor","BOSS","BossDefeatGacha","PikkuTeam","Rook","Lola","Lola",""));
            // Index 24. The third trailing slot is empty while the fourth and fifth hold "Facie"
            // and "Pepe". So the filled values in these five positions do not end at the first
            // empty string; each position stands on its own.
            this.Rows.Add(new EventStagesRow("EvtStage25","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_13","Space Indoor","BOSS","BossDefeatGacha","Rook","Pawn","","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage26","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_14","Space Indoor","BOSS","BossDefeatGacha","Pawn","Rook","Lola","Facie",""));
            this.Rows.Add(new EventStagesRow("EvtStage27","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage28","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_15","Space Outer","BOSS","BossDefeatGacha","Pawn","Rook","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage29","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage30","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_16","Space Indoor","BOSS","NOG","Pepe","Rook","Lola","PikkuTeam",""));
            this.Rows.Add(new EventStagesRow("EvtStage31","Event","SlugsInSpace","FALSE","","0","None","","Space Indoor","","","Rook","Pawn","","",""));
            // Index 31. This row fills all five trailing slots with "Dumbie", "Rook", "Pawn",
            // "Facie", "Pepe", the widest form used. That exact five-name sequence recurs on many
            // later rows in both blocks, especially past stage 100.
            this.Rows.Add(new EventStagesRow("EvtStage32","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_17","Space Indoor","BOSS","Blue","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage33","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Pawn","Rook","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage34","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_18","Space Outer","BOSS","BossDefeatGacha","Pawn","Rook","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage35","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Pawn","Rook","","",""));
            // Index 35, the first appearance of "RockSlug", here in the second trailing slot. It
            // later leads the trailing values at EvtStage110, 125, 198 and 200, and sits in the
            // third slot at EvtStage42.
            this.Rows.Add(new EventStagesRow("EvtStage36","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_19","Space Indoor","BOSS","BossDefeatGacha","Lola","RockSlug","Pawn","Pawn",""));
            this.Rows.Add(new EventStagesRow("EvtStage37","Event","SlugsInSpace","FALSE","","0","None","","Space Indoor","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage38","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_20","Space Indoor","BOSS","BossDefeatGacha","Pepe","Rook","Pawn","Pepe",""));
            this.Rows.Add(new EventStagesRow("EvtStage39","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage40","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_21","Space Indoor","BOSS","BossDefeatGacha","Pepe","Rook","Pawn","",""));
            this.Rows.Add(new EventStagesRow("EvtStage41","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_22","Space Indoor","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage42","Event","SlugsInSpace","FALSE","","0","None","","Space Indoor","","","Pikku","Pepe","RockSlug","",""));
            this.Rows.Add(new EventStagesRow("EvtStage43","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_23","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage44","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage45","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_24","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage46","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_25","Space Indoor","BOSS","BossDefeatGacha","Pepe","Pawn","Pikku","",""));
            this.Rows.Add(new EventStagesRow("EvtStage47","Event","SlugsInSpace","FALSE","","0","None","","Space Indoor","","","Lola","Pepe","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage48","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_26","Space Indoor","BOSS","BossDefeatGacha","Pawn","Rook","Lola","",""));
            this.Rows.Add(new EventStagesRow("EvtStage49","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            // Index 49, the first row in the table with "TRUE" in the fourth slot. Such rows, and
            // only such rows, fill the fifth slot, here "EventMilestonesSlugsInSpace". Their sixth
            // value counts up by one per flagged row in the block: EvtStage50 has "0", 100 has
            // "1", 150 has "2" and 200 has "3". Every "FALSE" row also carries "0" in the sixth
            // slot, so "0" alone does not mark this row; the fourth argument does.
            this.Rows.Add(new EventStagesRow("EvtStage50","Event","SlugsInSpace","TRUE","EventMilestonesSlugsInSpace","0","Devourer_Alien","ID_EVENT_SIS_BOSS_27","Space Outer","BOSS","MOOSE","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage51","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_28","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage52","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_29","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Pikku","Pepe"));
            // Index 52. "PikkuFullTeam" appears only here and in TheHillsHaveIce53, in both cases
            // filling the third and fourth trailing slots. This is a "None" row, so its eighth,
            // tenth and eleventh arguments stay empty.
            this.Rows.Add(new EventStagesRow("EvtStage53","Event","SlugsInSpace","FALSE","","0","None","","Space Indoor","","","Rook","Pawn","PikkuFullTeam","PikkuFullTeam",""));
            this.Rows.Add(new EventStagesRow("EvtStage54","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_30","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            // Index 54. The eighth argument wraps from ID_EVENT_SIS_BOSS_30 on the previous row
            // back to ID_EVENT_SIS_BOSS_01, so one key is shared by several rows: EvtStage3, 55,
            // 96, 134 and 166 all use _01. The key therefore cannot identify a row uniquely; only
            // the first argument and the list position do.
            this.Rows.Add(new EventStagesRow("EvtStage55","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_01","Space Outer","BOSS","Red","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage56","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage57","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_02","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage58","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_03","Space Indoor","BOSS","BossDefeatGacha","Rook","Pawn","Facie","Pepe","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage59","Event","SlugsInSpace","FALSE","","0","None","","Space Indoor","","","Rook","Pawn","Facie","Pepe","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage60","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_04","Space Indoor","BOSS","BossDefeatGacha","Rook","Pawn","Facie","Pepe","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage61","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_05","Space Indoor","BOSS","BossDefeatGacha","Facie","Pepe","","",""));
            // Index 61. This "None" row still fills all five trailing slots, starting with "Pawn"
            // then "Rook". The two names appear in either order across the table, for example
            // "Rook", "Pawn" at EvtStage1 and "Pawn", "Rook" at EvtStage5.
            this.Rows.Add(new EventStagesRow("EvtStage62","Event","SlugsInSpace","FALSE","","0","None","","Space Indoor","","","Pawn","Rook","Lola","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage63","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_06","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage64","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_07","Space Outer","BOSS","BossDefeatGacha","Pawn","Rook","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage65","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage66","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_08","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage67","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_09","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            // Index 67. A boss row with only "Lola" and "Facie" in the trailing slots. It uses
            // ID_EVENT_SIS_BOSS_10, the second row to carry that key after EvtStage20.
            this.Rows.Add(new EventStagesRow("EvtStage68","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_10","Space Indoor","BOSS","BossDefeatGacha","Lola","Facie","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage69","Event","SlugsInSpace","FALSE","","0","None","","Space Indoor","","","Facie","Pepe","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage70","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_11","Space Indoor","BOSS","Red","Lola","PikkuTeam","Facie","Pepe",""));
            this.Rows.Add(new EventStagesRow("EvtStage71","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_12","Space Indoor","BOSS","BossDefeatGacha","Lola","PikkuTeam","Facie","Pepe",""));
            this.Rows.Add(new EventStagesRow("EvtStage72","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_13","Space Indoor","BOSS","BossDefeatGacha","Lola","PikkuTeam","Facie","Pepe",""));
            this.Rows.Add(new EventStagesRow("EvtStage73","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            // Index 73. "PikkuTeam" fills both of the two filled slots, so the trailing values are
            // an exact duplicate pair; TheHillsHaveIce74 has the same pair.
            this.Rows.Add(new EventStagesRow("EvtStage74","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_14","Space Outer","BOSS","BossDefeatGacha","PikkuTeam","PikkuTeam","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage75","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_15","Space Indoor","BOSS","BO","PikkuTeam","Rook","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage76","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_16","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage77","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage78","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_17","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage79","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_18","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage80","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_19","Space Indoor","BOSS","BossDefeatGacha","Lola","PikkuTeam","Facie","Pepe",""));
            this.Rows.Add(new EventStagesRow("EvtStage81","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage82","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_20","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage83","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_21","Space Indoor","BOSS","Purple","Lola","PikkuTeam","Facie","Pepe",""));
            this.Rows.Add(new EventStagesRow("EvtStage84","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_22","Space Indoor","BOSS","BossDefeatGacha","Lola","PikkuTeam","Facie","Pepe",""));
            this.Rows.Add(new EventStagesRow("EvtStage85","Event","SlugsInSpace","FALSE","","0","None","","Space Indoor","","","Lola","PikkuTeam","Facie","Pepe",""));
            this.Rows.Add(new EventStagesRow("EvtStage86","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_23","Space Indoor","BOSS","BossDefeatGacha","Lola","PikkuTeam","Facie","Pepe",""));
            this.Rows.Add(new EventStagesRow("EvtStage87","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_24","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage88","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_25","Space Indoor","BOSS","BossDefeatGacha","Lola","PikkuTeam","Facie","Pepe",""));
            // Index 88. Another gap: "Rook" and "Pawn", an empty third slot, then "Pawn" again in
            // the fourth. TheHillsHaveIce89 repeats the same layout.
            this.Rows.Add(new EventStagesRow("EvtStage89","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","Pawn",""));
            this.Rows.Add(new EventStagesRow("EvtStage90","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_26","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage91","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_27","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage92","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_28","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage93","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage94","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_29","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage95","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_30","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage96","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_01","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage97","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_02","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage98","Event","SlugsInSpace","FALSE","","0","None","","Space Indoor","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage99","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_03","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            // Index 99, the second flagged row of this block, with sixth value "1". Its eleventh
            // slot holds "KARMA" instead of "BossDefeatGacha", and its five trailing names match
            // the common Dumbie-to-Pepe sequence.
            this.Rows.Add(new EventStagesRow("EvtStage100","Event","SlugsInSpace","TRUE","EventMilestonesSlugsInSpace","1","Devourer_Alien","ID_EVENT_SIS_BOSS_04","Space Indoor","BOSS","KARMA","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage101","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_05","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage102","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_06","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage103","Event","SlugsInSpace","FALSE","","0","None","","Space Indoor","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            // Index 103. "Jelly" sits in the second trailing slot here. Elsewhere it leads the
            // trailing values, at EvtStage17 and at TheHillsHaveIce17, 110 and 125, and
            // TheHillsHaveIce104 copies this row's placement.
            this.Rows.Add(new EventStagesRow("EvtStage104","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_07","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Jelly","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage105","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_08","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage106","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_09","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage107","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_10","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage108","Event","SlugsInSpace","FALSE","","0","None","","Space Indoor","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage109","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_11","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage110","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_12","Space Indoor","BOSS","BossDefeatGacha","RockSlug","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage111","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_13","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage112","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_14","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage113","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage114","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_15","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage115","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_16","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage116","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_17","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage117","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_18","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage118","Event","SlugsInSpace","FALSE","","0","None","","Space Indoor","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage119","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_19","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage120","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_20","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage121","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_21","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage122","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_22","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage123","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage124","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_23","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            // Index 124. "JOJO" is in the eleventh slot and "RockSlug" leads the trailing five.
            // The seventh argument is "Devourer_Alien" while the row before uses "Devourer", as
            // the two values alternate irregularly through the block.
            this.Rows.Add(new EventStagesRow("EvtStage125","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_24","Space Indoor","BOSS","JOJO","RockSlug","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage126","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_25","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage127","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_26","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage128","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage129","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_27","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage130","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_28","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage131","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_29","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage132","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_30","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage133","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage134","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_01","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage135","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_02","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage136","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_03","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage137","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_04","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage138","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_05","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage139","Event","SlugsInSpace","FALSE","","0","None","","Space Indoor","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage140","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_06","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage141","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_07","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage142","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_08","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage143","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_09","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage144","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_10","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage145","Event","SlugsInSpace","FALSE","","0","None","","Space Outer","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage146","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_11","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage147","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_12","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage148","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_13","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage149","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_14","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            // Index 149, the third flagged row, with sixth value "2" and eleventh "HOWIE". Its
            // neighbours EvtStage149 and 151 use "Devourer", while this row uses "Devourer_Alien".
            this.Rows.Add(new EventStagesRow("EvtStage150","Event","SlugsInSpace","TRUE","EventMilestonesSlugsInSpace","2","Devourer_Alien","ID_EVENT_SIS_BOSS_15","Space Indoor","BOSS","HOWIE","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage151","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_16","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage152","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_17","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage153","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_18","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage154","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_19","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage155","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_20","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage156","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_21","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage157","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_22","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage158","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_23","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage159","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_24","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage160","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_25","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage161","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_26","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage162","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_27","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage163","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_28","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            // Index 163. "Devourer" appears on two consecutive rows here, EvtStage163 and 164, as
            // it does again at 170 and 171. In the later part of the block it appears more often
            // than in the first fifty stages.
            this.Rows.Add(new EventStagesRow("EvtStage164","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_29","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage165","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_30","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage166","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_01","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage167","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_02","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage168","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_03","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage169","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_04","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage170","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_05","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage171","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_06","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage172","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_07","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage173","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_08","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage174","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_09","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            // Index 174. "BOB" in the eleventh slot is a named value that also appears in the
            // second block, at TheHillsHaveIce75.
            this.Rows.Add(new EventStagesRow("EvtStage175","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_10","Space Outer","BOSS","BOB","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage176","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_11","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage177","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_12","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage178","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_13","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage179","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_14","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage180","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_15","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage181","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_16","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage182","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_17","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage183","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_18","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage184","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_19","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage185","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_20","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage186","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_21","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage187","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_22","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage188","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_23","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage189","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_24","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage190","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_25","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage191","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_26","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage192","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_27","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage193","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_28","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage194","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_29","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("EvtStage195","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_30","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            // Index 195. EvtStage195 used ID_EVENT_SIS_BOSS_30; after it, rows 196 to 199 take
            // keys from the same set but not in sequence: _05, _23, _11 and _14.
            this.Rows.Add(new EventStagesRow("EvtStage196","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_05","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage197","Event","SlugsInSpace","FALSE","","0","Devourer_Alien","ID_EVENT_SIS_BOSS_23","Space Indoor","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage198","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_11","Space Indoor","BOSS","BossDefeatGacha","RockSlug","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("EvtStage199","Event","SlugsInSpace","FALSE","","0","Devourer","ID_EVENT_SIS_BOSS_14","Space Outer","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            // Index 199, the last SlugsInSpace row and the fourth flagged one, with sixth value
            // "3". It is the only row using ID_EVENT_SIS_BOSS_FINAL. Its tenth argument is "BOSS"
            // but its eleventh is empty, which elsewhere happens only on TheHillsHaveIce200. The
            // next Add call starts the second block at index 200.
            this.Rows.Add(new EventStagesRow("EvtStage200","Event","SlugsInSpace","TRUE","EventMilestonesSlugsInSpace","3","Devourer_Alien","ID_EVENT_SIS_BOSS_FINAL","Space Indoor","BOSS","","RockSlug","Rook","Facie","",""));
            // Index 200, the first row of the second block; rowIds.TheHillsHaveIce1 maps here. In
            // this block the ninth argument is "Frozen 2" on every row. The seventh is "None",
            // "Devourer" or "Queen_Ice", never "Devourer_Alien".
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce1","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            // Index 201. Devourer rows in this block take eighth arguments from ID_HAI_BOSS_NAME_1
            // up to _20, reused in later passes; _1 appears again at TheHillsHaveIce45, 86, 125
            // and 162. "GENE" replaces "BossDefeatGacha" in the eleventh slot here.
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce2","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_1","Frozen 2","BOSS","GENE","Rook","Pawn","","",""));
            // Index 202. The trailing "Pikku", "Pepe", "PikkuTeam" match EvtStage3, but this row
            // is "None" where EvtStage3 is a boss row. The two blocks share layouts in places
            // without being copies.
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce3","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Pikku","Pepe","PikkuTeam","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce4","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            // Index 204, the first "Queen_Ice" row. Queen_Ice appears at TheHillsHaveIce5, 20, 25
            // and 40, at each tenth stage from 50 to 200, and at 152. All but 152 take one of
            // ID_HAI_QUEEN_NAME_1 to _4 in the eighth slot.
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce5","Event","TheHillsHaveIce","FALSE","","0","Queen_Ice","ID_HAI_QUEEN_NAME_1","Frozen 2","BOSS","Green","Pawn","Rook","","",""));
            // Index 205. Three trailing names, ending in "PikkuTeam", where EvtStage6 has only
            // "Rook" and "Pawn". Same-numbered rows in the two blocks can differ in how many slots
            // they fill.
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce6","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_2","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","PikkuTeam","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce7","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce8","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_3","Frozen 2","BOSS","BossDefeatGacha","Pikku","Pepe","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce9","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","Lola","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce10","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_4","Frozen 2","BOSS","NEWT","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce11","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce12","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_5","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Pepe","PikkuTeam","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce13","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","Lola","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce14","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_6","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce15","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce16","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_7","Frozen 2","BOSS","Yellow","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce17","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Jelly","Pawn","Facie","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce18","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_8","Frozen 2","BOSS","BossDefeatGacha","PikkuTeam","Rook","Pawn","Lola",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce19","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Dumbie","Pawn","PikkuTeam","",""));
            // Index 219. This row uses Queen_Ice with ID_HAI_QUEEN_NAME_2, at a stage number where
            // the first block's EvtStage20 uses "Devourer". The seventh values of the two blocks
            // do not line up row for row.
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce20","Event","TheHillsHaveIce","FALSE","","0","Queen_Ice","ID_HAI_QUEEN_NAME_2","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce21","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce22","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_10","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce23","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce24","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_11","Frozen 2","BOSS","BossDefeatGacha","PikkuTeam","Rook","Lola","Lola",""));
            // Index 224, the first flagged row of this block, at a lower stage number than any
            // flag in the first block. Its fifth slot names "EventMilestonesTheHillsHaveIce" and
            // its sixth is "0". This block has five flagged rows (25, 50, 100, 150, 200) with
            // sixth values 0 to 4, one more than the SlugsInSpace block.
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce25","Event","TheHillsHaveIce","TRUE","EventMilestonesTheHillsHaveIce","0","Queen_Ice","ID_HAI_QUEEN_NAME_3","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce26","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_12","Frozen 2","BOSS","BossDefeatGacha","Pawn","Rook","Lola","Facie",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce27","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce28","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_13","Frozen 2","BOSS","BossDefeatGacha","Pawn","Rook","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce29","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            // Index 229. "EDWARD" sits where EvtStage30 has "NOG", with the same four trailing
            // names "Pepe", "Rook", "Lola", "PikkuTeam". Many early rows here follow the trailing
            // layout of the same-numbered SlugsInSpace row.
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce30","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_14","Frozen 2","BOSS","EDWARD","Pepe","Rook","Lola","PikkuTeam",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce31","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce32","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_15","Frozen 2","BOSS","Blue","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce33","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Pawn","Rook","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce34","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_16","Frozen 2","BOSS","BossDefeatGacha","Pawn","Rook","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce35","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Pawn","Rook","","",""));
            // Index 235. The trailing values are "Lola", "PikkuTeam", "Pawn", "Pawn", where
            // EvtStage36 has "RockSlug" in the second slot. So the blocks are separate data, not
            // one list repeated under two prefixes.
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce36","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_17","Frozen 2","BOSS","BossDefeatGacha","Lola","PikkuTeam","Pawn","Pawn",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce37","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce38","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_18","Frozen 2","BOSS","BossDefeatGacha","Pepe","Rook","Pawn","Pepe",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce39","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce40","Event","TheHillsHaveIce","FALSE","","0","Queen_Ice","ID_HAI_QUEEN_NAME_4","Frozen 2","BOSS","BossDefeatGacha","Pepe","Rook","Pawn","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce41","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_19","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            // Index 241. "Pikku", "Pepe", "Pawn" here, where EvtStage42 ends with "RockSlug".
            // "RockSlug" appears nowhere in this second block.
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce42","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Pikku","Pepe","Pawn","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce43","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_20","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce44","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce45","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_1","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce46","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_2","Frozen 2","BOSS","BossDefeatGacha","Pepe","Pawn","Pikku","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce47","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Lola","Pepe","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce48","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_3","Frozen 2","BOSS","BossDefeatGacha","Pawn","Rook","Lola","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce49","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            // Index 249, the second flagged row of this block, with sixth value "1" and eleventh
            // "GORDON". Like every flagged row in this block, it is a Queen_Ice row.
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce50","Event","TheHillsHaveIce","TRUE","EventMilestonesTheHillsHaveIce","1","Queen_Ice","ID_HAI_QUEEN_NAME_1","Frozen 2","BOSS","GORDON","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce51","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_4","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce52","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_5","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Pikku","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce53","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","PikkuFullTeam","PikkuFullTeam",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce54","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_6","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce55","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_7","Frozen 2","BOSS","Red","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce56","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce57","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_8","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce58","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_9","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","Facie","Pepe","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce59","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","Facie","Pepe","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce60","Event","TheHillsHaveIce","FALSE","","0","Queen_Ice","ID_HAI_QUEEN_NAME_2","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","Facie","Pepe","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce61","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_10","Frozen 2","BOSS","BossDefeatGacha","Facie","Pepe","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce62","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Pawn","Rook","Lola","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce63","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_11","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce64","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_12","Frozen 2","BOSS","BossDefeatGacha","Pawn","Rook","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce65","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce66","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_13","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce67","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_14","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            // Index 267. A "None" row at a stage number where EvtStage68 is a boss row, though
            // both carry "Lola" and "Facie" as their only trailing names.
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce68","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Lola","Facie","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce69","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Facie","Pepe","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce70","Event","TheHillsHaveIce","FALSE","","0","Queen_Ice","ID_HAI_QUEEN_NAME_3","Frozen 2","BOSS","Red","Lola","PikkuTeam","Facie","Pepe",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce71","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_15","Frozen 2","BOSS","BossDefeatGacha","Lola","PikkuTeam","Facie","Pepe",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce72","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Lola","PikkuTeam","Facie","Pepe",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce73","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce74","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_16","Frozen 2","BOSS","BossDefeatGacha","PikkuTeam","PikkuTeam","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce75","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_17","Frozen 2","BOSS","BOB","PikkuTeam","Rook","","",""));
            // Index 275. A "None" row filling all five trailing slots with the Dumbie-to-Pepe
            // sequence. EvtStage76 uses the same five names on a boss row.
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce76","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce77","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce78","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_18","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce79","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce80","Event","TheHillsHaveIce","FALSE","","0","Queen_Ice","ID_HAI_QUEEN_NAME_4","Frozen 2","BOSS","BossDefeatGacha","Lola","PikkuTeam","Facie","Pepe",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce81","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce82","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_19","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce83","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_20","Frozen 2","BOSS","BossDefeatGacha","Lola","PikkuTeam","Facie","Pepe",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce84","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Lola","PikkuTeam","Facie","Pepe",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce85","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Lola","PikkuTeam","Facie","Pepe",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce86","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_1","Frozen 2","BOSS","BossDefeatGacha","Lola","PikkuTeam","Facie","Pepe",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce87","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_2","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce88","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Lola","PikkuTeam","Facie","Pepe",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce89","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","Pawn",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce90","Event","TheHillsHaveIce","FALSE","","0","Queen_Ice","ID_HAI_QUEEN_NAME_1","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce91","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce92","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_3","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce93","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce94","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_4","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce95","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_5","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce96","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_6","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce97","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_7","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce98","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce99","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_8","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            // Index 299, the third flagged row of this block, with sixth value "2". "TEMPER" fills
            // the eleventh slot, one of the few named values here.
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce100","Event","TheHillsHaveIce","TRUE","EventMilestonesTheHillsHaveIce","2","Queen_Ice","ID_HAI_QUEEN_NAME_2","Frozen 2","BOSS","TEMPER","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce101","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce102","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_9","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce103","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce104","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_10","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Jelly","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce105","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_11","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce106","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce107","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_12","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce108","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce109","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_13","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce110","Event","TheHillsHaveIce","FALSE","","0","Queen_Ice","ID_HAI_QUEEN_NAME_3","Frozen 2","BOSS","BossDefeatGacha","Jelly","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce111","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce112","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_14","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce113","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce114","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_15","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce115","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_16","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce116","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce117","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_17","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce118","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce119","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_18","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce120","Event","TheHillsHaveIce","FALSE","","0","Queen_Ice","ID_HAI_QUEEN_NAME_4","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce121","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce122","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_19","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce123","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce124","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_20","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce125","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_1","Frozen 2","BOSS","BossDefeatGacha","Jelly","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce126","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce127","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_2","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce128","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce129","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_3","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce130","Event","TheHillsHaveIce","FALSE","","0","Queen_Ice","ID_HAI_QUEEN_NAME_1","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce131","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_4","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce132","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_5","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce133","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce134","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_6","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce135","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_7","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce136","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce137","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_8","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce138","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_9","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce139","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce140","Event","TheHillsHaveIce","FALSE","","0","Queen_Ice","ID_HAI_QUEEN_NAME_2","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce141","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_10","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce142","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce143","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_11","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce144","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_12","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce145","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce146","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_13","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce147","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_14","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce148","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce149","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_15","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            // Index 349, the fourth flagged row of this block, with sixth value "3" and "DENNIS"
            // in the eleventh slot.
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce150","Event","TheHillsHaveIce","TRUE","EventMilestonesTheHillsHaveIce","3","Queen_Ice","ID_HAI_QUEEN_NAME_3","Frozen 2","BOSS","DENNIS","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce151","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            // Index 351. The only Queen_Ice row outside the regular positions listed at
            // TheHillsHaveIce5. It carries "Purple", the colour that EvtStage83 uses in the first
            // block.
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce152","Event","TheHillsHaveIce","FALSE","","0","Queen_Ice","ID_HAI_BOSS_NAME_16","Frozen 2","BOSS","Purple","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce153","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce154","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_17","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce155","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_18","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce156","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce157","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_19","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce158","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_20","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce159","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce160","Event","TheHillsHaveIce","FALSE","","0","Queen_Ice","ID_HAI_QUEEN_NAME_4","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce161","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce162","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_1","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce163","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce164","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_2","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce165","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce166","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_3","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce167","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce168","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_4","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce169","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            // Index 369. The Queen_Ice keys in this stretch rotate through 1 to 4: 130 uses _1,
            // 140 _2, 150 _3, 160 _4, this row _1, 180 _2 and 190 _3. TheHillsHaveIce200 then uses
            // _1.
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce170","Event","TheHillsHaveIce","FALSE","","0","Queen_Ice","ID_HAI_QUEEN_NAME_1","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce171","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce172","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_5","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce173","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce174","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_6","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce175","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce176","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_7","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce177","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce178","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_8","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce179","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce180","Event","TheHillsHaveIce","FALSE","","0","Queen_Ice","ID_HAI_QUEEN_NAME_2","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce181","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce182","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_9","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce183","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce184","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_10","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce185","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce186","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_11","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce187","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce188","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_12","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce189","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce190","Event","TheHillsHaveIce","FALSE","","0","Queen_Ice","ID_HAI_QUEEN_NAME_3","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce191","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce192","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_13","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce193","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce194","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_14","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce195","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce196","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_15","Frozen 2","BOSS","BossDefeatGacha","Dumbie","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce197","Event","TheHillsHaveIce","FALSE","","0","None","","Frozen 2","","","Dumbie","Rook","Pawn","Facie","Pepe"));
            // Index 397. "Rook" fills the first two trailing slots, followed by "Pawn", "Facie"
            // and "Pepe".
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce198","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_16","Frozen 2","BOSS","BossDefeatGacha","Rook","Rook","Pawn","Facie","Pepe"));
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce199","Event","TheHillsHaveIce","FALSE","","0","Devourer","ID_HAI_BOSS_NAME_17","Frozen 2","BOSS","BossDefeatGacha","Rook","Pawn","","",""));
            // Index 399, the last row; Rows.Count is 400 after this call. It is the fifth flagged
            // row of this block, with sixth value "4". Like EvtStage200, it has "BOSS" with an
            // empty eleventh slot. Its trailing values are "PikkuTeam", "Rook", "Facie" and two
            // empty strings.
            this.Rows.Add(new EventStagesRow("TheHillsHaveIce200","Event","TheHillsHaveIce","TRUE","EventMilestonesTheHillsHaveIce","4","Queen_Ice","ID_HAI_QUEEN_NAME_1","Frozen 2","BOSS","","PikkuTeam","Rook","Facie","",""));
        }

        /// <summary>
        /// Holder class whose only job is to own the instance field. Being private and nested, it
        /// cannot be reached from outside EventStages. The runtime runs its type initializer, which
        /// builds the whole table, at most once per application domain, and does its own locking
        /// when several threads reach it at the same time.
        /// </summary>
        private class NestedEventStages
        {
            /// <summary>
            /// The empty static constructor matters even though it does nothing. A class with an
            /// explicit static constructor is not marked beforefieldinit by the C# compiler, so the
            /// field initializer below runs exactly when the class is first used, that is, on the
            /// first read of Instance. Without it there would still be a single instance, but the
            /// runtime could build the 400 rows at an earlier point of its choosing.
            /// </summary>
            static NestedEventStages() { }

            /// <summary>
            /// Created by the static field initializer, which calls the private EventStages
            /// constructor and so fills Rows before any caller can see the object. readonly fixes
            /// the reference, not the contents: Rows and rowNames on this instance stay mutable and
            /// are shared by every caller.
            /// </summary>
            internal static readonly EventStages instance = new EventStages();
        }

        /// <summary>
        /// The single entry point to the table; every access returns the same object. The first
        /// access pays for building all 400 rows; later accesses only read a field.
        /// </summary>
        public static EventStages Instance 
        {
            // Reading the nested field is what triggers the holder's type initialization on the
            // first call.
            get {return NestedEventStages.instance;}
        }

        //Access records by rowID or rowString
        public IGoogle2uRow GetGenRow(string in_RowString)
        {
            // Stays null unless the lookup succeeds, so a failure handled by the catch below
            // leaves the method returning null rather than throwing.
            IGoogle2uRow temp = null;
            // The parse and the index share one try block, so an exception of the caught type from
            // either step ends up in the same handler.
            try
            {
                // Two steps in one line: Enum.Parse maps the name to a rowIds value, which is cast
                // to int and used as the list index. For example, "TheHillsHaveIce3" parses to
                // 202, and Rows[202] is the row whose first argument is "TheHillsHaveIce3". Names
                // are matched case-sensitively, so "evtstage1" fails here.
                temp = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch (System.ArgumentException)
            {
                // The handler catches more than unknown names. A null argument makes Enum.Parse
                // throw ArgumentNullException, and an empty string makes it throw
                // ArgumentException, so both land here. A null name is concatenated as empty text,
                // producing the message " is not a member of the rowIds enumeration.".
                UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }
            // Returns either the matching row or null. A bad name is reported only in the Unity
            // console, not by an exception, so callers have to check the result for null.
            return temp;
        }

        /// <summary>
        /// Resolves a row by enumeration value and returns it through the IGoogle2uRow interface.
        /// For each declared member the cast yields a number from 0 to 399, all valid indices, so
        /// the row comes straight from Rows with no search.
        /// </summary>
        public IGoogle2uRow GetGenRow(rowIds in_RowID)
        {
            // Starts as null, the value returned when no row is assigned.
            IGoogle2uRow temp = null;
            try
            {
                // The cast turns the member into its declaration position; for example,
                // rowIds.TheHillsHaveIce1 becomes 200. No name comparison happens, so the result
                // is correct only while Rows keeps enumeration order.
                temp = Rows[(int)in_RowID];
            }
            catch (System.Collections.Generic.KeyNotFoundException e)
            {
                UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
            }
            // Returned as IGoogle2uRow. The assignment from Rows compiles because EventStagesRow
            // converts implicitly to that interface type.
            return temp;
        }

        /// <summary>
        /// Uses the same positional indexing as the enumeration overload of GetGenRow but is typed
        /// as EventStagesRow, so callers get the concrete row type without casting.
        /// </summary>
        public EventStagesRow GetRow(rowIds in_RowID)
        {
            // Starts as null, the value returned when no row is assigned.
            EventStagesRow temp = null;
            try
            {
                // For example, rowIds.EvtStage50 casts to 49, and Rows[49] is the row built from
                // the "EvtStage50" Add call, the first with "TRUE" in its fourth slot.
                temp = Rows[(int)in_RowID];
            }
            catch (System.Collections.Generic.KeyNotFoundException e)
            {
                UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
            }
            // Returns the row read from Rows, typed as EventStagesRow.
            return temp;
        }

        /// <summary>
        /// Name-based lookup returning the concrete EventStagesRow. It parses and indexes exactly
        /// as GetGenRow(string) does, so the two overloads accept and reject the same inputs.
        /// </summary>
        public EventStagesRow GetRow(string in_RowString)
        {
            // Stays null unless the parse and the index both succeed.
            EventStagesRow temp = null;
            try
            {
                // Enum.Parse also accepts a string of digits: "5" parses to (rowIds)5 and returns
                // Rows[5], which is the EvtStage6 row, not EvtStage5. A digit string outside 0 to
                // 399, such as "400", parses without error and only fails at the list index.
                temp = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch (System.ArgumentException)
            {
                // That index failure throws ArgumentOutOfRangeException, which derives from
                // ArgumentException and is therefore caught here. So "400" is logged as not a
                // member, and the method returns null, as it does for an unknown name.
                UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }
            // Returns either the parsed row or null; a null result means the error above has
            // already been logged.
            return temp;
        }
    }

} //namespace Google2u
