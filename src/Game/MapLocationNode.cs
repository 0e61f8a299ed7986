using System;
using UnityEngine;

namespace Game
{
    /// <summary>
    /// A map node; the map scrolls to the node that is selected or activated. The node of a map
    /// location is selected by its button while the location is unlocked.
    /// </summary>
    public class MapLocationNode : MonoBehaviour, IMapLocationNode
    {
        public static Action<IMapLocationNode> onSelected;
        public static Action<IMapLocationNode, bool> onActivated;

        public Transform cameraTargetTransform;
        public MapLocation mapLocation;

        public Transform GetLocationCameraTargetTransform()
        {
            return cameraTargetTransform;
        }

        public void OnNodeButtonPressed()
        {
            if (!mapLocation.CanInteract())
            {
                Debug.Log("Map: " + mapLocation.mapLocationId + " is locked");
                return;
            }
            Debug.Log("Map: " + mapLocation.mapLocationId + " selected");
            if (onSelected != null)
            {
                onSelected(this);
            }
        }
    }
}
