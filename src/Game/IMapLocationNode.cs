using UnityEngine;

namespace Game
{
    /// <summary>
    /// A node of the map that the camera scrolls to when it is selected or activated.
    /// </summary>
    public interface IMapLocationNode
    {
        Transform GetLocationCameraTargetTransform();
    }
}
