/*
 * Caches one StageList per progression track and one per named event, and tracks which list is
 * current and which is main. Everything is built lazily: the first access to Current or Main, or
 * the first track or event lookup, runs Init, which loads every non-event track from the stage
 * stats table. Event lists are created the first time a name is requested and then kept, so later
 * calls return the same instance. Current starts as the main list and changes only through
 * SetCurrentStageList.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
    public static class Stages
    {
        #region Public API
        public static StageList Current
        {
            get
            {
                if (current == null) Init();
                return current;
            }
        }

        public static StageList Main
        {
            get
            {
                if (main == null) Init();
                return main;
            }
        }

        private static void Init()
        {
            if (trackStageLists == null)
            {
                ProgressionTrack[] tracks = ProgressionTrackUtils.Tracks;
                trackStageLists = new StageList[tracks.Length];
                // Lists are stored at each track's position in Tracks, while GetTrackStageList
                // indexes by enum value, so the two must line up.
                for (int n = 0; n < tracks.Length; ++n)
                {
                    if (tracks[n] != ProgressionTrack.Event)
                    {
                        List<StageStats> stageList = SheetDataIndex.Instance().stageStatsTable.GetStageList(tracks[n], null);
                        trackStageLists[n] = new StageList(tracks[n], null, stageList);
                    }
                    else
                    {
                        trackStageLists[n] = null; // singular
                    }
                }
            }

            if (eventStageLists == null)
            {
                eventStageLists = new Dictionary<string, StageList>();
            }

            if (main == null)
            {
                // The track lists exist by this point, so this lookup does not re-enter Init.
                main = GetStageList(ProgressionTrack.Main, string.Empty);
            }

            if (current == null)
            {
                current = main; // ...for now...
            }
        }

        public static void SetCurrentStageList(ProgressionTrack track, string name)
        {
            StageList stages = GetStageList(track, name);
            // An event name that resolves to null leaves the current list unchanged.
            if (stages != null) SetCurrentStageList(stages);
        }

        public static void SetCurrentStageList(StageList stageList)
        {
            if (stageList != null)
            {
                current = stageList;          
            }
        }

        public static StageList GetStageList(ProgressionTrack track, string name)
        {
            return (track == ProgressionTrack.Event) ? GetNamedEventStageList(name) : GetTrackStageList(track);
        }

        public static StageStats GetStageStats(StageDefinition stageDefinition)
        {            
            // GetStats is called directly on the result, so the definition must resolve to a list;
            // a null, empty or unknown event name gives null here.
            return GetStageList(stageDefinition.progressionTrack, stageDefinition.ContextName).GetStats(stageDefinition);
        }
        #endregion

        static StageList GetNamedEventStageList(string name)
        {
            if (eventStageLists == null) Init();
            StageList list = null;
            // A null or empty name returns null without being cached, and a name already cached
            // returns its entry, which may be null.
            if (!string.IsNullOrEmpty(name) && !eventStageLists.TryGetValue(name, out list))
            {
                EventType type = EventSettings.GetTypeByName(name);
                if (type != null)
                {
                    List<StageStats> stageList = SheetDataIndex.Instance().stageStatsTable.GetStageList(ProgressionTrack.Event, name);
                    list = new StageList(ProgressionTrack.Event, name, stageList);
                }
                // Names with no known event type are stored as null too, so the settings lookup is
                // not repeated for them.
                eventStageLists.Add(name, list);
            }
            return list;
        }

        static StageList GetTrackStageList(ProgressionTrack track)
        {
            if (trackStageLists == null) Init();
            // Casting the track to int gives its slot, and the Event slot holds null.
            return trackStageLists[(int) track];
        }

        static StageList current;
        static StageList main;
        static StageList[] trackStageLists;
        static Dictionary<string, StageList> eventStageLists;
    }
}
