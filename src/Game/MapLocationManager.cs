using UnityEngine;
using System;

namespace Game
{
    /// <summary>
    /// Holds scene references and avatar movement tuning for the map.
    /// </summary>
    public class MapLocationManager : MonoBehaviour
    {
        public Action FriendStartMoving;

        public MapScroller mapScroller;
        public MapLocation[] mapLocations;

        public MapPlayerAvatarController mapPlayerAvatarController;
        public MapPath mapPath;

        public MapKingLocator mapKingLocator;
        public GameFTUEAction[] kingEscapeActions;

        public AnimationCurve avatarMovementTween;
        /// <summary>
        /// Avatar travel time is derived from speed, with the minimum duration as a floor.
        /// </summary>
        public float avatarMovementSpeed = 2;
        public float avatarMovementMinDuration = 1;
    }
}
