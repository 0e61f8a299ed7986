using System;
using UnityEngine;

namespace Game
{
    /// <summary>
    /// A map node; the map scrolls to the node that is selected or activated. The node of a map
    /// location is selected by its button, or a tap on it, while the location is unlocked.
    /// </summary>
    public class MapLocationNode : MapInteractionTargetBase, IMapLocationNode
    {
        public static Action<IMapLocationNode> onSelected;
        public static Action<IMapLocationNode, bool> onActivated;

        public Transform cameraTargetTransform;
        public MapLocation mapLocation;

        public Transform GetLocationCameraTargetTransform()
        {
            return cameraTargetTransform;
        }

        public override bool Interact(Vector2 screenPosition, bool isManualInteraction = true)
        {
            OnNodeButtonPressed();
            return CanInteract();
        }

        public override bool CanInteract()
        {
            return mapLocation.CanInteract();
        }

        public void OnNodeButtonPressed()
        {
            if (!CanInteract())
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
