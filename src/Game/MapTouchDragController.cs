using System;
using UnityEngine;

namespace Game
{
    /// <summary>
    /// Drags the map; tells when the background is touched. Map input can be blocked while the
    /// map scrolls by itself.
    /// </summary>
    public class MapTouchDragController : MonoBehaviour
    {
        public static Action onBackgroundTouch;

        public static bool isMapInteractionInputBlocked { get; private set; }

        public static void SetMapInteractionInputBlocked(bool isBlocked)
        {
            isMapInteractionInputBlocked = isBlocked;
        }
    }
}
