using System;
using UnityEngine;

namespace Game
{
    /// <summary>
    /// Drags the map; tells when the background is touched. Map input can be blocked while the
    /// map scrolls by itself. A touch that moves less than dragThreshold is a tap on what lies
    /// under it: each map interaction target that the hit test finds (a location, its node) is
    /// interacted with; one that begins on none touches the background.
    /// </summary>
    public class MapTouchDragController : MonoBehaviour
    {
        public static Action onBackgroundTouch;

        public static bool isMapInteractionInputBlocked { get; private set; }

        public MapScroller mapScroller;
        public float dragThreshold = 20f;

        static readonly int noFingerId = -1;

        int fingerId = noFingerId;
        Vector2 startPosition;
        Vector2 lastPosition;
        bool isDragging;

        public static void SetMapInteractionInputBlocked(bool isBlocked)
        {
            isMapInteractionInputBlocked = isBlocked;
        }

        void Update()
        {
            if (isMapInteractionInputBlocked)
            {
                fingerId = noFingerId;
                return;
            }
            bool isFollowedTouchDown = false;
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.GetTouch(i);
                if (touch.phase == TouchPhase.Began && fingerId == noFingerId)
                {
                    StartTouch(touch);
                    isFollowedTouchDown = true;
                }
                else if (touch.fingerId == fingerId)
                {
                    MoveTouch(touch.position);
                    isFollowedTouchDown = touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled;
                    if (touch.phase == TouchPhase.Canceled)
                    {
                        fingerId = noFingerId;
                    }
                }
            }
            // A touch that ends, or that is no longer there, is lifted where it was last seen.
            if (fingerId != noFingerId && !isFollowedTouchDown)
            {
                if (!isDragging)
                {
                    Tap(lastPosition);
                }
                else
                {
                    Debug.Log("Map: dragged to the offset " + mapScroller.MapOffset.x);
                }
                fingerId = noFingerId;
            }
        }

        void StartTouch(Touch touch)
        {
            fingerId = touch.fingerId;
            startPosition = touch.position;
            lastPosition = touch.position;
            isDragging = false;
            if (GetHitTargets(touch.position).Length == 0 && onBackgroundTouch != null)
            {
                onBackgroundTouch();
            }
        }

        /// <summary>
        /// Past the drag threshold, the map follows the touch along its scroll axis.
        /// </summary>
        void MoveTouch(Vector2 position)
        {
            if (!isDragging && (position - startPosition).magnitude >= dragThreshold)
            {
                isDragging = true;
            }
            if (isDragging)
            {
                // A scroll that cannot be stopped keeps the map until it ends.
                mapScroller.StopAllMovement();
                Camera camera = Camera.main;
                if (!mapScroller.IsBlocking)
                {
                    mapScroller.MoveMapOffset(camera.ScreenToWorldPoint(position) - camera.ScreenToWorldPoint(lastPosition));
                }
            }
            lastPosition = position;
        }

        void Tap(Vector2 position)
        {
            foreach (MapInteractionTargetBase target in GetHitTargets(position))
            {
                target.Interact(position);
            }
        }

        static MapInteractionTargetBase[] GetHitTargets(Vector2 position)
        {
            Vector2 worldPosition = Camera.main.ScreenToWorldPoint(position);
            // A zero direction makes this a point test at the touch position.
            RaycastHit2D[] hits = Physics2D.RaycastAll(worldPosition, Vector2.zero);
            return Array.FindAll(Array.ConvertAll(hits, hit => hit.collider.GetComponent<MapInteractionTargetBase>()), target => target != null);
        }
    }
}
