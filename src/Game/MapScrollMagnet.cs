/*
 * While enabled, pulls the map scroller so this object sits at the focus. It eases in from the
 * map's position at enable time along animationCurve for enableTweenTime seconds, then locks the
 * map to this object every frame.
 */
using UnityEngine;

namespace Game
{
    public class MapScrollMagnet : MonoBehaviour
    {
        /// <summary>
        /// Runs ApplyPositionImmediate from this field's context menu in the Inspector.
        /// </summary>
        [ContextMenuItem("Apply position immediately", "ApplyPositionImmediate")]
        public MapScroller mapScroller;

        public AnimationCurve animationCurve;
        private Vector3 startPos;
        private float timer;
        public float enableTweenTime = 1.0f;

        void OnEnable()
        {
            timer = 0.0f;
            startPos = mapScroller.GetPositionOfCurrentOffset();
        }

        void LateUpdate()
        {
            timer += Time.deltaTime;
            Vector3 targetPosition = mapScroller.GetRelativeChildPosition(transform);
            // With enableTweenTime 0 this branch never runs, so there is no division by zero; for
            // example, at 0.5 s of a 1 s tween a linear curve gives the halfway point.
            if (timer < enableTweenTime)
            {
                float phase = Mathf.Clamp01(timer / enableTweenTime);
                phase = animationCurve.Evaluate(phase);
                targetPosition = Vector3.Lerp(startPos, targetPosition, phase);
            }
            mapScroller.SetToMapPosition(targetPosition);
        }


        private void ApplyPositionImmediate()
        {
            mapScroller.SetToMapPosition(mapScroller.GetRelativeChildPosition(transform));
        }
    }
}
