/*
 * Scrolls a map by moving mapTransform so that its position is focusOffset plus mapOffset, with
 * the offset kept flat in y; a map position is the negative of its offset. Movement runs as
 * coroutines: a timed, eased scroll to a position and a follow loop that chases a transform; node
 * select and activate events start scrolls. A state object coordinates them. Blocking states make
 * a new routine wait until the current one ends, and only stoppable states can be cancelled by
 * StopAllMovement unless it is forced. Background touches set a flag that cancels interruptible
 * scrolls.
 */
using UnityEngine;
using System.Collections;
using Game.MapScrollerStates;

namespace Game
{
    public class MapScroller : MonoBehaviour
    {
        public float scrollSpeed = 2.0f;
        public float maxScrollDuration = 1.50f;
        public Transform mapTransform;
        public Vector3 focusOffset = Vector3.zero;
        public AnimationCurve mapScrollAnimationCurve;

        private Vector3 mapOffset;
        private IMapScrollerState currentState;

        /// <summary>
        /// Set by EndFollowTarget and read by the follow loop once per frame.
        /// </summary>
        private bool endFollowTarget;
        /// <summary>
        /// Cleared when a scroll starts, so only touches during that scroll can cancel it.
        /// </summary>
        private bool hasBackgroundBeenTouched;

        public bool IsBlocking { get { return currentState.IsBlocking; } }
        public Vector3 MapOffset { get { return mapOffset; } }

        // Use this for initialization
        void Awake()
        {
            currentState = new IdleState();
        }

        void OnEnable()
        {
            hasBackgroundBeenTouched = false;
            MapLocationNode.onSelected += OnMapLocationNodeSelected;
            MapLocationNode.onActivated += OnMapLocationNodeActivated;
            MapTouchDragController.onBackgroundTouch += OnBackgroundTouch;
            // Derives the offset from where the map transform already sits, so enabling never
            // makes the map jump.
            RefreshMapOffset();
        }

        void OnDisable()
        {
            MapLocationNode.onSelected -= OnMapLocationNodeSelected;
            MapLocationNode.onActivated -= OnMapLocationNodeActivated;
            MapTouchDragController.onBackgroundTouch -= OnBackgroundTouch;
            // Forced, so even an unstoppable scroll ends when the component is disabled.
            StopAllMovement(true);
        }

        private void OnMapLocationNodeSelected(IMapLocationNode node)
        {
            // Selection scrolls can be cut short by a background touch or a later stop; activation
            // scrolls run to the end.
            ScrollToSelectedNode(node, maxDuration: 1f, isInterruptedByTouch: true, isStoppable: true);
        }

        private void OnMapLocationNodeActivated(IMapLocationNode node, bool isManualInteraction)
        {
            ScrollToSelectedNode(node, maxDuration: 1f, isInterruptedByTouch: false, isStoppable: false);
        }

        private void ScrollToSelectedNode(IMapLocationNode node, float? maxDuration, bool isInterruptedByTouch, bool isStoppable)
        {
            if (node != null)
            {
                // If the running scroll is not stoppable, this does nothing, and the new scroll
                // waits behind it on IsBlocking.
                StopAllMovement();
                StartMoveToPosition(GetRelativeChildPosition(node.GetLocationCameraTargetTransform()), maxDuration: maxDuration, isInterruptedByTouch: isInterruptedByTouch, isStoppable: isStoppable);
            }
        }

        private void OnBackgroundTouch()
        {
            hasBackgroundBeenTouched = true;
        }

        public Vector3 GetMapOffset()
        {
            return mapOffset;
        }

        public void SetMapOffset(Vector3 offset)
        {
            // Discarding y here and in MoveMapOffset keeps scrolls in the horizontal plane.
            offset.y = 0;
            mapOffset = offset;
            UpdateMapTransformPosition();
        }

        public void MoveMapOffset(Vector3 delta)
        {
            delta.y = 0;
            mapOffset += delta;
            UpdateMapTransformPosition();
        }

        public Vector3 GetRelativeChildPosition(Transform child)
        {
            // Gives the child's position relative to the map origin, in world axes; a null child
            // counts as the origin.
            return child != null ? child.position - mapTransform.position : Vector3.zero;
        }

        private void UpdateMapTransformPosition()
        {
            mapTransform.position = focusOffset + mapOffset;
        }

        private void RefreshMapOffset()
        {
            // Inverse of UpdateMapTransformPosition; y is kept here, unlike in SetMapOffset.
            mapOffset = mapTransform.position - focusOffset;
        }

        public void SetToMapPosition(Vector3 targetPosition)
        {
            SetMapOffset(-targetPosition);
        }

        public Vector3 GetPositionOfCurrentOffset()
        {
            return -GetMapOffset();
        }

        public Coroutine StartFollowTarget(Transform target)
        {
            endFollowTarget = false;
            return StartCoroutine(LockToTargetRoutine(target));
        }

        /// <summary>
        /// Goes idle at once when following, so waiting routines may start. The follow loop sees
        /// the flag on its next frame and glides to the last target.
        /// </summary>
        public void EndFollowTarget()
        {
            if (currentState is LockedOnTargetState)
            {
                currentState = new IdleState();
            }
            endFollowTarget = true;
        }

        public Coroutine StartMoveToPosition(Vector3 targetPosition, float? duration = null, float? maxDuration = null, bool isInterruptedByTouch = false, bool isStoppable = false, bool shouldUnblockMapInputAtEnd = true)
        {
            var startMapOffset = mapOffset;
            var targetMapOffset = -targetPosition;
            targetMapOffset.y = 0.0f;
            float distance = (startMapOffset - targetMapOffset).magnitude;
            // An explicit duration wins; otherwise it is distance over scrollSpeed, capped by
            // maxDuration or else maxScrollDuration. Example: distance 5 and scrollSpeed 2 give
            // 2.5 s, capped to 1.5 s by default or to 1 s for node scrolls; distance 1 gives 0.5
            // s.
            duration = duration != null ? duration : Mathf.Clamp(distance / scrollSpeed, 0.0f, maxDuration != null ? maxDuration.Value : maxScrollDuration);

            return StartCoroutine(ScrollToMapPositionRoutine(startMapOffset, targetMapOffset, duration.Value, isInterruptedByTouch: isInterruptedByTouch, isStoppable: isStoppable, shouldUnblockMapInputAtEnd: shouldUnblockMapInputAtEnd));
        }

        public void StopAllMovement(bool isForced = false)
        {
            // With no state yet, stopping is allowed.
            var isStoppable = currentState == null || currentState.IsStoppable;
            var shouldStopVerifiedCoroutines = isStoppable || isForced;
            if (shouldStopVerifiedCoroutines)
            {
                StopAllCoroutines();
                currentState = new IdleState();
            }
        }

        private IEnumerator LockToTargetRoutine(Transform target)
        {
            // Waits for any animating or locked routine to leave its blocking state before taking
            // over.
            while (IsBlocking)
            {
                yield return null;
            }

            currentState = new LockedOnTargetState();

            while (true)
            {
                var startOffset = GetMapOffset();
                var targetOffset = -target.localPosition;
                var diff = targetOffset - startOffset;
                var distance = diff.magnitude;
                // Moves at most scrollSpeed units per second toward the target's negated local
                // position, snapping onto it when it is within one frame's step. Example:
                // scrollSpeed 2 at 0.02 s per frame allows 0.04 units.
                var moveDist = scrollSpeed * Time.deltaTime;
                if (moveDist >= distance)
                {
                    SetMapOffset(targetOffset);
                }
                else
                {
                    var move = diff * moveDist / distance;
                    MoveMapOffset(move);
                }

                if (endFollowTarget)
                {
                    // Idle is set before StartMoveToPosition so that its routine is not held back
                    // by IsBlocking.
                    currentState = new IdleState();
                    // Passing -targetOffset scrolls to offset targetOffset, a short glide that
                    // ends on the last target.
                    StartMoveToPosition(-targetOffset);
                    break;
                }

                yield return null;
            }

        }

        private IEnumerator ScrollToMapPositionRoutine(Vector3 startOffset, Vector3 targetOffset, float duration, bool isInterruptedByTouch = false, bool isStoppable = false, bool shouldUnblockMapInputAtEnd = true)
        {
            while (IsBlocking)
            {
                yield return null;
            }
            // Touches made while waiting are forgotten.
            hasBackgroundBeenTouched = false;
            currentState = new AnimatingState(isStoppable);

            float t = 0.0f;
            // A zero duration skips the loop and goes straight to the target.
            while (t < duration)
            {
                t += Time.deltaTime;

                // The curve's output is clamped to 0..1, so overshooting curves stay between start
                // and target.
                float mappedPhase = Mathf.Clamp01(mapScrollAnimationCurve.Evaluate(t / duration));
                SetMapOffset(Vector3.Lerp(startOffset, targetOffset, mappedPhase));
                yield return null;
                // Checked after the frame's step, so a touched scroll still moves for at least one
                // frame before stopping where it is.
                if (isInterruptedByTouch && hasBackgroundBeenTouched) // cancel moving animation when a background was touched.
                {
                    currentState = new IdleState();
                    if (shouldUnblockMapInputAtEnd)
                    {
                        MapTouchDragController.SetMapInteractionInputBlocked(false);
                    }
                    yield break;
                }
            }
            // Lands exactly on the target whatever the curve's last value was.
            SetMapOffset(targetOffset);

            // This routine clears the map input block but never sets it.
            if (shouldUnblockMapInputAtEnd)
            {
                MapTouchDragController.SetMapInteractionInputBlocked(false);
            }
            currentState = new IdleState();
        }
    }
}
