/*
 * Shows a multiplier as text, interpolated between a start and a target value by tweenPhase. The
 * label is rewritten in LateUpdate only when the interpolated value changes, so start, target and
 * phase can be set from outside and the text follows without reformatting every frame.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class MultiplierTextTweener : MonoBehaviour
    {
        public Text multiplierText;
        public float startMultiplier = 1.0f;
        public float targetMultiplier = 1.0f;
        public float tweenPhase;

        /// <summary>
        /// Last value written to the label; OnEnable overwrites it before LateUpdate compares
        /// against it.
        /// </summary>
        private float cachedMultiplier = -1.0f;

        /// <summary>
        /// Sets start and target to the same value and zeroes the phase, so the text shows exactly
        /// that value whatever tweenPhase later becomes.
        /// </summary>
        public void ResetMultiplier(float multiplier)
        {
            startMultiplier = multiplier;
            targetMultiplier = multiplier;
            tweenPhase = 0.0f;
        }
        
        void OnEnable()
        {
            float multiplier = GetMultiplier();
            SetMultiplierText(multiplier);
            cachedMultiplier = multiplier;
        }

        void LateUpdate()
        {
            float newMultiplier = GetMultiplier();
            if(cachedMultiplier != newMultiplier)
            {
                SetMultiplierText(newMultiplier);
                cachedMultiplier = newMultiplier;
            }
        }

        private float GetMultiplier()
        {
            // Mathf.Lerp clamps the phase to 0..1; for example start 1.0, target 1.5 and phase 0.4
            // give 1.2.
            return Mathf.Lerp(startMultiplier, targetMultiplier, tweenPhase);
        }

        private void SetMultiplierText(float multiplier)
        {
            multiplierText.text = StringUtils.FormatMultiplierText(multiplier);
        }
    }
}
