/*
 * Header of the stats panel that cycles on a timer between a default view and a list of damage
 * attribute headers, each showing a localized description and a multiplier. A switch only sets a
 * target index and fires the "Switch" animator trigger. The displayed index changes when
 * AnimSwitchMiddle runs, and the upgrade/downgrade effect waits for AnimAttributeEffectFinished,
 * so both depend on those public methods being called. While the default header is locked, every
 * switch aims at the default view. Each attribute header caches its last multiplier so a later
 * change can be tweened from the old value to the new one.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using Seriously.Framework;

namespace Game
{
    public class StatsPanelHeader : MonoBehaviour
    {
        /// <summary>
        /// -1 stands for the default header; 0 and up index attributeHeaders.
        /// </summary>
        private const int defaultHeaderIndex = -1;

        public Animator headerAnimator;
        public Text attributeText;
        public MultiplierTextTweener multiplierTextTweener;

        public GameObject defaultHeaderRoot;
        public GameObject damageAttributeHeaderRoot;

        public AttributeHeader[] attributeHeaders;
        public float switchTimerInterval = 2.0f;
        public float tweenPhase;

        public Action onExpandButtonClicked;

        /// <summary>
        /// Index currently displayed; it changes only in AnimSwitchMiddle.
        /// </summary>
        private int headerIndex = defaultHeaderIndex;
        /// <summary>
        /// Index requested by the last switch, applied in the middle of the switch animation.
        /// </summary>
        private int targetHeaderIndex = defaultHeaderIndex;
        private bool isDefaultHeaderLocked;
        /// <summary>
        /// Seconds until the next automatic switch; it only counts down in Update.
        /// </summary>
        private float switchTimer;
        /// <summary>
        /// True while an upgrade or downgrade effect plays; further effects wait for it.
        /// </summary>
        private bool isShowingAttributeEffect;

        void Awake()
        {
            this.isDefaultHeaderLocked = false;
            this.isShowingAttributeEffect = false;
        }

        void OnEnable()
        {
            // Cleared here because coroutines stopped in OnDisable may have left it set, which
            // would make every later effect wait forever.
            isShowingAttributeEffect = false;
            ResetSwitchTimer();
            SetDefaultHeaderShown(true);
            RefreshCachedMultipliers();
            RefreshContent();
        }

        void OnDisable()
        {
            StopAllCoroutines();
        }

        private int GetHeaderIndexMatchingAbility(AbilityStats ability)
        {
            // Returns the first header whose damage attribute matches the ability, or -1 for a
            // null ability or when nothing matches.
            if(ability != null)
            {
                for(int i = 0; i < attributeHeaders.Length; i++)
                {
                    if(attributeHeaders[i].damageAttribute.IsMatchingAbility(ability))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        private void RefreshCachedMultipliers()
        {
            for(int i = 0; i < attributeHeaders.Length; i++)
            {
                attributeHeaders[i].RefreshCachedMultiplier();
            }
        }

        void Update()
        {
            // Example: with switchTimerInterval 2, a switch is attempted about every two seconds;
            // while the header is locked the attempt does nothing, but the timer still refills.
            switchTimer -= Time.deltaTime;
            if(switchTimer < 0)
            {
                ResetSwitchTimer();
                SwitchToNextAttributeHeader();
            }
        }

        private void ResetSwitchTimer()
        {
            DelaySwitchTimer(switchTimerInterval);
        }

        private void DelaySwitchTimer(float minimumDelay)
        {
            // Only ever raises the timer: 0.5 s left with a minimum of 2 becomes 2, but 3 s left
            // stays 3.
            switchTimer = Mathf.Max(this.switchTimer, minimumDelay);
        }

        public void RefreshContent()
        {

        }

        public void SetDefaultHeaderShown(bool hasDefaultHeader = true)
        {
            defaultHeaderRoot.SetActiveChecked(hasDefaultHeader);
            damageAttributeHeaderRoot.SetActiveChecked(!hasDefaultHeader);
        }

        public void SwitchToDefaultHeader()
        {
            // Always fires the animation, even when the default view is already shown.
            targetHeaderIndex = defaultHeaderIndex;
            StartSwitch();
        }

        public void SetDefaultHeaderLocked(bool isDefaultHeaderLocked)
        {
            this.isDefaultHeaderLocked = isDefaultHeaderLocked;
        }

        private void SwitchToHeader(int index)
        {
            // Out-of-range indices are clamped, so 5 with three headers becomes 2 and -4 becomes
            // -1; an empty array clamps every index to the default header.
            targetHeaderIndex = Mathf.Clamp(index, defaultHeaderIndex, attributeHeaders.Length - 1);
            // The lock overrides any requested header.
            if(isDefaultHeaderLocked == true)
            {
                targetHeaderIndex = defaultHeaderIndex;
            }
            // No animation when the header is already the target.
            if(targetHeaderIndex != headerIndex)
            {
                StartSwitch();
            }
        }

        public void SwitchToNextAttributeHeader()
        {
            if(isDefaultHeaderLocked == false)
            {
                // Cycles 0, 1, … and wraps to 0, so the cycle never returns to the default header
                // on its own; from the default (-1) it goes to 0.
                int newHeaderIndex = headerIndex + 1;
                if(newHeaderIndex >= attributeHeaders.Length)
                {
                    newHeaderIndex = 0;
                }

                SwitchToHeader(newHeaderIndex);
            }
        }

        private void StartSwitch()
        {
            headerAnimator.SetTrigger("Switch");
            // Refilling the timer keeps the automatic cycle from switching again right after a
            // requested switch.
            ResetSwitchTimer();
        }

        private void ShowAttributeChangeEffect(int attributeHeaderIndex)
        {
            if(attributeHeaderIndex >= 0 && attributeHeaderIndex < attributeHeaders.Length)
            {
                StartCoroutine(ShowAttributeChangeRoutine(attributeHeaderIndex));
            }
        }

        private IEnumerator ShowAttributeChangeRoutine(int attributeHeaderIndex)
        {
            if(attributeHeaderIndex >= 0 && attributeHeaderIndex < attributeHeaders.Length)
            {
                // Waits for any running effect to finish and for the lock to lift before showing
                // this one.
                while(isShowingAttributeEffect == true || isDefaultHeaderLocked == true)
                {
                    yield return null;
                }
                SwitchToHeader(attributeHeaderIndex);
                // headerIndex only reaches the target when AnimSwitchMiddle runs; until it does,
                // this loop keeps waiting.
                while(headerIndex != targetHeaderIndex)
                {
                    yield return null;
                }
                // Keeps this header on screen for at least one more interval before the automatic
                // cycle moves on.
                DelaySwitchTimer(switchTimerInterval);
                // The displayed header can differ from the request, for example when it has no
                // damageAttribute and AnimSwitchMiddle fell back to default; then no effect plays.
                if(headerIndex == attributeHeaderIndex)
                {
                    AttributeHeader header = attributeHeaders[attributeHeaderIndex];
                    // The old cached value is the tween start; the cache is refreshed to the live
                    // value at once, so later switches show the new number.
                    float startValue = header.cachedMultiplier;
                    float targetValue = header.damageAttribute.GetMultiplier();
                    header.RefreshCachedMultiplier();
                    // Changes under 0.001 count as no change, so 1.2 to 1.2004 plays nothing.
                    if(Mathf.Abs(startValue - targetValue) >= 0.001f)
                    {
                        bool isIncreasing = (targetValue >= startValue);
                        multiplierTextTweener.startMultiplier = startValue;
                        multiplierTextTweener.targetMultiplier = targetValue;
                        isShowingAttributeEffect = true;
                        if(isIncreasing)
                        {
                            // The opposite trigger is reset so a pending one from an earlier
                            // change cannot also play.
                            headerAnimator.ResetTrigger("Downgrade");
                            headerAnimator.SetTrigger("Upgrade");
                        }
                        else
                        {
                            headerAnimator.ResetTrigger("Upgrade");
                            headerAnimator.SetTrigger("Downgrade");
                        }

                        while(isShowingAttributeEffect == true)
                        {
                            yield return null;
                        }
                        // With start equal to target, the text stays on the new value whatever
                        // tweenPhase is after the effect.
                        multiplierTextTweener.startMultiplier = targetValue;
                    }
                }
            }
        }

        private AttributeHeader GetCurrentAttributeHeader()
        {
            return (headerIndex >= 0 && headerIndex < attributeHeaders.Length) ? attributeHeaders[headerIndex] : null;
        }

        public void AnimSwitchMiddle()
        {
            AttributeHeader currentHeader = GetCurrentAttributeHeader();
            // The outgoing header's cache is refreshed so its next change effect starts from the
            // current value.
            if(currentHeader != null)
            {
                currentHeader.RefreshCachedMultiplier();
            }

            headerIndex = targetHeaderIndex;
            {
                AttributeHeader header = GetCurrentAttributeHeader();
                if(header != null && header.damageAttribute != null)
                {
                    attributeText.text = Localization.Get(header.descLocId);
                    // The text jumps to the cached value without tweening.
                    multiplierTextTweener.ResetMultiplier(header.cachedMultiplier);
                }
                else
                {
                    // A header without a damage attribute cannot be shown, so the view falls back
                    // to the default.
                    headerIndex = defaultHeaderIndex;
                }
            }

            // Picks the visible root from the final index.
            SetDefaultHeaderShown(headerIndex == defaultHeaderIndex);
        }

        public void AnimAttributeEffectFinished()
        {
            // Releases the effect routine waiting on this flag and any effect queued behind it.
            isShowingAttributeEffect = false;
        }

        public void OnExpandButtonClicked()
        {
            if(onExpandButtonClicked != null)
            {
                onExpandButtonClicked();
            }
        }

        [Serializable]
        public class AttributeHeader
        {
            public DamageAttributeMultiplier damageAttribute;
            public string descLocId;

            /// <summary>
            /// Zero until RefreshCachedMultiplier first runs with a damage attribute set.
            /// </summary>
            public float cachedMultiplier { get; private set; }

            public void RefreshCachedMultiplier()
            {
                // Without a damage attribute, the previous cached value is kept.
                if(this.damageAttribute != null)
                {
                    this.cachedMultiplier = this.damageAttribute.GetMultiplier();
                }
            }
        }
    }
}
