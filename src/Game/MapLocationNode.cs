using System;
using UnityEngine;

namespace Game
{
    /// <summary>
    /// A map node; the map scrolls to the node that is selected or activated.
    /// </summary>
    public class MapLocationNode : MonoBehaviour, IMapLocationNode
    {
        public static Action<IMapLocationNode> onSelected;
        public static Action<IMapLocationNode, bool> onActivated;

        public Transform cameraTargetTransform;

        public Transform GetLocationCameraTargetTransform()
        {
            return cameraTargetTransform;
        }
    }
}
