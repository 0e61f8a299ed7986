/*
 * Counter for one item count chosen by countedItemId; Crystal and Spice read the reset currency
 * instead of the item store. It tweens the same way as the big-number counter, but rounds the
 * shown value before formatting. Values are shown as plain integers or, at or above
 * shortFormatLimitMin, in short form, optionally capped at maxValue with a trailing plus.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class ItemCounter : BaseItemCounter
    {
        public AnimationCurve easingMethod = AnimationCurve.EaseInOut(0, 0, 1, 1);

        public ItemId countedItemId;

        [Header("Should the counter use a max value, above which all items are shown as Value+ (e.g. 99+)?")]
        public bool useMaxValue;
        public double maxValue = double.MaxValue;

        [Header("Should the counter use short format with units, e.g. 1.23K? Otherwise 1230")]
        public bool useShortFormat = true;
        [Header("Short format minimum limit. Values below are formatted as integers.")]
        public double shortFormatLimitMin = 10000;

        /// <summary>
        /// This cache key holds the rounded and capped value, not the raw tweened one.
        /// </summary>
        private double lastBigValue = -1;
        private double currentTweenedValue;
        private double fromValue;
        private double toValue;
        private float timer;
        private float duration;
        private string lastBigString;

        void Start()
        {
            currentTweenedValue = GetCurrentItemCount();
            fromValue = currentTweenedValue;
            toValue = currentTweenedValue;
        }
        
        protected override void UpdateCounterValue()
        {
            double counterValue = GetCurrentItemCount();

            // Exact comparison: any difference from the current target starts a new tween.
            if (counterValue != toValue)
            {
                fromValue = currentTweenedValue;
                toValue = counterValue;
                duration = GetCounterUpdateDuration();
                timer = 0;

                ResetCounterUpdateDuration();

                if (duration == 0)
                {
                    currentTweenedValue = toValue;
                }

                OnValueChanged();
            }
            
            // The timing matches BigNumCounter: the timer runs one frame past the duration, and
            // then the else branch finalizes once.
            if (timer <= duration)
            {
                timer += Time.deltaTime;
                float t = Mathf.Clamp01(timer / duration);
                float a = easingMethod.Evaluate(t);
                currentTweenedValue = Big.Lerp(fromValue, toValue, a);
            }
            else if (!IsUpToDate)
            {
                currentTweenedValue = toValue;
                OnCounterUpdatingDone();
            }
        }

        protected override string GetCounterValueString()
        {
            // Rounding comes before the cache check, so a tween from 3 to 4 reformats only when
            // the rounded number changes. Math.Round rounds halves to even by default, so 2.5
            // shows as 2 and 3.5 as 4.
            double bigValue = System.Math.Round(currentTweenedValue);
            bool isAboveMaxValue = false;
            // With useMaxValue, maxValue 99 and a value of 150, bigValue becomes 99 and the text
            // becomes "99+".
            if(useMaxValue && bigValue > maxValue)
            {
                bigValue = maxValue;
                isAboveMaxValue = true;
            }

            if (bigValue != lastBigValue)
            {
                // Use short format?
                if (useShortFormat && bigValue >= shortFormatLimitMin)
                {
                    lastBigString = Big.FormatShort(bigValue, "0.00");
                }
                else
                {
                    lastBigString = Big.FormatAsInteger(bigValue);
                }

                // Display max value number?
                if (useMaxValue && isAboveMaxValue)
                {
                    // The plus is appended after either format has been applied.
                    lastBigString = string.Format("{0}+", lastBigString);
                }

                lastBigValue = bigValue;
            }

            return lastBigString;
        }

        protected override void InstantlyUpdateCounter()
        {
            double counterValue = GetCurrentItemCount();

            currentTweenedValue = counterValue;
            fromValue = counterValue;
            toValue = counterValue;
            timer = duration; // to invoke OnCounterUpdatingDone

            OnCounterUpdatingDone();
        }

        double GetCurrentItemCount()
        {
            // Crystal and Spice read the same reset currency value, so counters for either id show
            // the same number.
            if(countedItemId == ItemId.Crystal || countedItemId == ItemId.Spice)
            {
                return LocalPlayer.data.funds.resetCurrency.Get();
            }
            else
            {
                return LocalPlayer.data.items.GetCount(countedItemId);
            }
        }
    }
}
