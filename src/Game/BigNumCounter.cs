/*
 * Counter for large double values, by default the player's coin balance, that eases from the shown
 * value to each new real value over the counter's update duration. UpdateCounterValue, called from
 * the base LateUpdate, detects a new target and restarts the tween from the value currently shown.
 * It plays the tick effect once the shown value first moves and reports completion after the timer
 * passes the duration. Subclasses can override GetCurrentRealCount to count something else.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class BigNumCounter : BaseItemCounter
    {
        public AnimationCurve easingMethod = AnimationCurve.EaseInOut(0, 0, 1, 1);

        /// <summary>
        /// -1 marks the cached string as stale; InstantlyUpdateCounter sets it back to force a
        /// reformat.
        /// </summary>
        protected double lastBigValue = -1;
        double fromValue;
        double toValue;
        protected double currentTweenedValue;
        float timer;
        float duration;
        bool shouldTick;
        protected string lastBigString;

        void Start()
        {
            UpdateValueImmediately();
        }

        protected void UpdateValueImmediately()
        {
            SetValue(GetCurrentRealCount());
        }

        protected void SetValue(double counterValue)
        {
            currentTweenedValue = counterValue;
            fromValue = currentTweenedValue;
            toValue = currentTweenedValue;
        }

        protected override void UpdateCounterValue()
        {
            double counterValue = GetCurrentRealCount();

            // The comparison is approximate, so values that the Big helper treats as equal do not
            // restart the tween.
            if (!Big.AreApproximatelyEqual(counterValue, toValue))
            {
                // The tween starts from the shown value, not the old target, so a change mid-tween
                // continues smoothly: if 40 is shown on the way from 0 to 100 and 200 arrives, the
                // tween runs from 40 to 200.
                fromValue = currentTweenedValue;
                toValue = counterValue;
                duration = GetCounterUpdateDuration();
                timer = 0;

                ResetCounterUpdateDuration();

                // A zero duration jumps straight to the target; the division below then gives
                // infinity, which Clamp01 turns into 1.
                if (duration == 0)
                {
                    currentTweenedValue = toValue;
                }

                shouldTick = true;

                OnValueChanged();
            }

            // With duration 1.5 and 0.5 s frames, the timer reaches 0.5, 1.0, 1.5 and 2.0, with t
            // clamped to 1. On the next frame the else branch finalizes; it runs once per change
            // because it sets IsUpToDate.
            if (timer <= duration)
            {
                timer += Time.deltaTime;
                float t = Mathf.Clamp01(timer / duration);
                currentTweenedValue = TweenValue(fromValue, toValue, t);
            }
            else if (!IsUpToDate)
            {
                currentTweenedValue = toValue;
                OnCounterUpdatingDone();
            }

            // The tick plays once per new target, on the first frame the shown value has left
            // fromValue.
            if (shouldTick && currentTweenedValue != fromValue)
            {
                PlayTickEffect();
                shouldTick = false;
            }
        }

        protected override string GetCounterValueString()
        {
            if (currentTweenedValue != lastBigValue)
            {
                lastBigString = Big.FormatShort(currentTweenedValue, "0.00");
                lastBigValue = currentTweenedValue;
            }

            return lastBigString;
        }

        protected override void InstantlyUpdateCounter()
        {
            double counterValue = GetCurrentRealCount();

            currentTweenedValue = counterValue;
            fromValue = counterValue;
            toValue = counterValue;
            timer = duration; // to invoke OnCounterUpdatingDone
            lastBigValue = -1;

            OnValueChanged();
            OnCounterUpdatingDone();
        }

        double TweenValue(double from, double to, float t)
        {
            // The curve output is used as a lerp factor, so a curve that leaves 0..1 pushes the
            // value past its endpoints.
            float a = easingMethod.Evaluate(t);
            double tweenedValue = from + (to - from) * a;
            return tweenedValue;
        }

        protected virtual double GetCurrentRealCount()
        {
            return LocalPlayer.data.funds.coins.Get();
        }
    }
}
