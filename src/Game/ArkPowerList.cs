using UnityEngine;
using System;
using System.Collections.Generic;

namespace Game
{
	// a list of stats for ArkPowerId loaded from sheets
	public class ArkPowerList : GameModeContextPart
	{
		// List containing the non-modified main track ArkPowerStats
		private List<ArkPowerStats> baseStatsList;

		// Array containing the combined final stats of the track or event specific list and the non-modified values list baseStatsList
		private ArkPowerStats[] combinedStats = null;

		// the current ArkPowerList for the current play context
		private static ArkPowerList current;

		// the main ArkPowerList
		private static ArkPowerList main;

		// Cached ArkPowerLists for the various ProgressionTracks, where the index is ProgressionTrack enum value and the value is the ArkPowerList instance. 
		private static ArkPowerList[] trackArkPowerLists;

		// Cached ArkPowerLists for named event context.
		private static Dictionary<string, ArkPowerList> namedArkPowerLists;

		// internal constructor for arkpower list, targeting a certain track and with a custom name
		internal ArkPowerList(ProgressionTrack track, string name, List<ArkPowerStats> baseStatsList, List<ArkPowerStats> list)
		{
			Init(track, name, baseStatsList, list);
		}

		/// <summary>
		/// AllArkPowerIds holds every ArkPowerId value and is filled once, before any static member
		/// of this class is used.
		/// </summary>
		static ArkPowerList()
		{
			AllArkPowerIds = (ArkPowerId[])Enum.GetValues(typeof(ArkPowerId));
		}

		#region Valid Handle Set

		/// <summary>
		/// Handles cache the current list's stats per id. SetCurrent refreshes them all so none
		/// keeps stats from the previously active list.
		/// </summary>
		private static ValidatedHandleSet<CurrentArkPowerStatsHandle, ArkPowerId, ArkPowerStats> validHandles
			= new ValidatedHandleSet<CurrentArkPowerStatsHandle, ArkPowerId, ArkPowerStats>(GameUtils.arkPowerIdEqualityAsIntComparer);
		#endregion

		#region Properties

		public List<ArkPowerStats> list { get; private set; }	// List containing all ArkPowerStats of this table
		public ProgressionTrack track { get; private set; }		// The progression track this list is used in
		public string name { get; private set; }				// The name of the list, used for named lists, currently for event specific lists, empty for track based lists

		// all arkpower stats, including inherited ones
		public ArkPowerStats[] CombinedStats {
			get {
				if (combinedStats == null) {
					InitCombinedStats();
				}
				return combinedStats;
			}
		}

		#endregion

		#region Init

		private void Init(ProgressionTrack track, string name, List<ArkPowerStats> baseStatsList, List<ArkPowerStats> list)
		{
			this.track = track;
			this.name = string.IsNullOrEmpty(name) ? string.Empty : name;
			this.baseStatsList = baseStatsList;
			this.list = list;
		}

		private void InitCombinedStats()
		{
			if(combinedStats == null) {
				// The array is sized by the base list, so every id in list must cast to an index
				// below baseStatsList.Count or the copy throws.
				combinedStats = new ArkPowerStats[baseStatsList.Count];

				// base (main track) stats first
				for(int i = 0; i < baseStatsList.Count; ++i) {
					// Base entries are placed by position, so GetStats is only correct if the base
					// list is ordered by id value.
					combinedStats[i] = baseStatsList[i];
				}
				// combined track stats then
				for(int i = 0; i < list.Count; ++i) {
					// Entries replace the base entry with the same id. If list repeats an id, the
					// later entry wins.
					combinedStats[(int)list[i].id] = list[i];
				}
			}
		}

		// get arkpower stats from list
		public ArkPowerStats GetStats(ArkPowerId id)
		{
			return CombinedStats[(int)id];
		}

		#endregion

		#region GameModeContextPart

		// use this instance as active instance
		public override void UseInCurrentContext()
		{
			SetCurrent(this);
		}

		#endregion

		#region Current List

		public static ArkPowerList Current
		{
			get {
				if (current == null) {
					Init();
				}
				return current;
			}
		}

		#endregion

		#region Main List	
		
		public static ArkPowerList Main
		{
			get {
				if (main == null) {
					Init();
				}
				return main;
			}
		}

		#endregion

		#region Enum Iteration

		public static ArkPowerId[] AllArkPowerIds { get; private set; }

		#endregion

		#region Static Methods

		/// <summary>
		/// Order matters here: the track array must be filled before main is fetched, because main
		/// is read from that array.
		/// </summary>
		private static void Init()
		{
			if (trackArkPowerLists == null) {
				ProgressionTrack[] tracks = ProgressionTrackUtils.Tracks;
				trackArkPowerLists = new ArkPowerList[tracks.Length];

				// Create track list instances
				var arkPowerStatsTable = SheetDataIndex.Instance().arkPowerStatsTable;
				var mainArkPowerList = arkPowerStatsTable.GetArkPowerStatsList(ProgressionTrack.Main, null);
				
				for (int i = 0; i < tracks.Length; ++i) {
					// Null entry is for Event track, which is not cached in this array
					if (tracks[i] != ProgressionTrack.Event) {
						var arkPowerList = arkPowerStatsTable.GetArkPowerStatsList(tracks[i], null);
						// tracks[i] is stored at index i, while GetTrackArkPowerList reads index
						// (int)track. Tracks must therefore list each track at its own enum value.
						// Every track list shares the main track list as its base.
						trackArkPowerLists[i] = new ArkPowerList(tracks[i], null, mainArkPowerList, arkPowerList);
					}
					else {
						trackArkPowerLists[i] = null;
					}
				}
			}

			if (namedArkPowerLists == null) {
				namedArkPowerLists = new Dictionary<string, ArkPowerList>();
			}

			if (main == null) {
				main = GetArkPowerList(ProgressionTrack.Main, string.Empty);
			}

			// Current falls back to main only when nothing has been set yet.
			if (current == null) {
				current = main;
			}
		}

		public static CurrentArkPowerStatsHandle GetCurrentArkPowerStatsHandle(ArkPowerId id)
		{
			return validHandles.Get(id);
		}

		public class CurrentArkPowerStatsHandle : ValidatedHandle<ArkPowerId, ArkPowerStats>
		{
			// use GetCurrentArkPowerStatsHandle to get instances
			public CurrentArkPowerStatsHandle()
			{
			}

			protected override ArkPowerStats CreateTarget()
			{
				return GetCurrentStats(id);
			}
		}

		public static void SetCurrent(ProgressionTrack track, string name)
		{
			var arkPowerList = GetArkPowerList(track, name);
			// An event name with no list yields null, and the current list stays unchanged.
			if (arkPowerList != null) {
				SetCurrent(arkPowerList);
			}
		}

		public static void SetCurrent(ArkPowerList arkPowerList)
		{
			// Setting the already active instance again skips the handle refresh.
			if (arkPowerList != null && !ReferenceEquals(current, arkPowerList)) {
				current = arkPowerList;
				validHandles.ForceRefreshAllHandles();
			}
		}

		public static ArkPowerList GetArkPowerList(ProgressionTrack track, string name)
		{
			// Ordinal world progression
			if (track != ProgressionTrack.Event) {
				return GetTrackArkPowerList(track);
			}
			else {
				// Event-related progression may vary, so use the named arkpower lists
				return GetNamedArkPowerList(name);
			}
		}

		public static ArkPowerStats GetCurrentStats(ArkPowerId id)
		{
			return Current.GetStats(id);
		}

		private static ArkPowerList GetNamedArkPowerList(string name)
		{
			if (namedArkPowerLists == null) {
				Init();
			}

			ArkPowerList arkPowerList = null;

			// Null or empty names return null and are not cached. A name with no event type caches
			// null, so later lookups return null without querying the event settings again.
			if (!string.IsNullOrEmpty(name) && !namedArkPowerLists.TryGetValue(name, out arkPowerList)) {
				// Find out if there is a sheet for the named EventType
				EventType eventType = EventSettings.GetTypeByName(name);

				if (eventType != null) { // If there is, create a new instance of ArkPowerList
					var arkPowerStatsTable = SheetDataIndex.Instance().arkPowerStatsTable;
					var mainArkPowerList = arkPowerStatsTable.GetArkPowerStatsList(ProgressionTrack.Main, null);
					var eventArkPowerList = arkPowerStatsTable.GetArkPowerStatsList(ProgressionTrack.Event, name);
					arkPowerList = new ArkPowerList(ProgressionTrack.Event, name, mainArkPowerList, eventArkPowerList);
				}

				// cache
				namedArkPowerLists.Add(name, arkPowerList);
			}

			return arkPowerList;
		}

		private static ArkPowerList GetTrackArkPowerList(ProgressionTrack track)
		{
			if (trackArkPowerLists == null) {
				Init();
			}

			// The Event slot holds null. GetArkPowerList never routes Event here.
			return trackArkPowerLists[(int)track];
		}

		#endregion Static Methods
	}
}
