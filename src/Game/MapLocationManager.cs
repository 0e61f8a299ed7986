using UnityEngine;
using System;
using System.Collections;

namespace Game
{
    /// <summary>
    /// Holds scene references and avatar movement tuning for the map, and shows the main journey
    /// on it.
    /// </summary>
    public class MapLocationManager : MonoBehaviour
    {
        public Action FriendStartMoving;

        public MapScroller mapScroller;
        public MapLocation[] mapLocations;

        public MapPlayerAvatarController mapPlayerAvatarController;
        public MapPath mapPath;

        public MapKingLocator mapKingLocator;
        public MapLocationFriendsList friendsList;
        public GameFTUEAction[] kingEscapeActions;

        public AnimationCurve avatarMovementTween;
        /// <summary>
        /// Avatar travel time is derived from speed, with the minimum duration as a floor.
        /// </summary>
        public float avatarMovementSpeed = 2;
        public float avatarMovementMinDuration = 1;

        /// <summary>
        /// Shows the main journey once the map has started: the locations reached unlocked, the
        /// next one highlighted, the king ahead of the current stage, the current location's friends
        /// list, and the map scrolled to the current location.
        /// </summary>
        IEnumerator Start()
        {
            // The king locator's own Start first puts the king at its first location.
            yield return null;

            Progress progress = LocalPlayer.data.modes.main.progress;
            MapLocationStats currentStats = progress.CurrentStageDefinition.LocationStats;
            MapLocationStats nextStats = SheetDataIndex.Instance().mapLocationStatsTable.GetNextLocation(currentStats);
            MapLocation current = null;
            foreach (MapLocation location in mapLocations)
            {
                location.InitUnlockedState(location.Stats.startStage <= progress.maxStageNumber, location.Stats == nextStats);
                if (location.Stats == currentStats)
                {
                    current = location;
                }
            }
            mapKingLocator.InitKingPositionAheadStage(progress.stageNumber);
            Debug.Log("Map: stage " + progress.stageNumber + " in " + (current != null ? current.mapLocationId.ToString() : "no location")
                + ", unlocked " + Array.FindAll(mapLocations, l => l.isUnlocked).Length + " of " + mapLocations.Length
                + " locations, the king at stage " + mapKingLocator.locations[mapKingLocator.locationIndex].stageNumber);

            if (current != null)
            {
                friendsList.SetMapLocation(current.mapLocationId);
                FriendListAvatarCell[] shown = friendsList.avatarCellContainer.GetComponentsInChildren<FriendListAvatarCell>();
                Debug.Log("Map: " + current.mapLocationId + "'s friends list: " + shown.Length + " " + string.Join(", ", Array.ConvertAll(shown, c => c.nameText.text + " " + c.stageText.text)));
                yield return mapScroller.StartMoveToPosition(mapScroller.GetRelativeChildPosition(current.transform));
                Debug.Log("Map: scrolled to " + current.mapLocationId);
            }
        }
    }
}
