/*
 * Base for on-screen counters that move toward a live value every frame. LateUpdate drives the
 * cycle: unless a timed lock or any named lock is active, it asks the subclass to advance its
 * value through UpdateCounterValue, then writes GetCounterValueString into counterText. Subclasses
 * call OnValueChanged when a new target appears and OnCounterUpdatingDone when the animation
 * settles. OnCounterUpdatingDone sets IsUpToDate and, with autoHideAfterUse, hides the canvas
 * group after hideDelay. Subclasses read the duration through GetCounterUpdateDuration and clear a
 * one-shot override with ResetCounterUpdateDuration.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public abstract class BaseItemCounter : MonoBehaviour
    {
        public Text counterText;
        public Transform collectTarget;
        public TweenScale tickScaleTweener;
        public bool autoHideAfterUse;
        public bool shouldInstantlyUpdateOnEnable = false;
        public CanvasGroupToggler canvasGroupToggler;
        public float defaultCounterUpdateDuration = 1.5f;
        public float hideDelay = 1f;

        bool locked;
        float lockTimer;
        HashSet<string> locks = new HashSet<string>();
        /// <summary>
        /// A negative value means no override is set, so GetCounterUpdateDuration falls back to
        /// defaultCounterUpdateDuration.
        /// </summary>
        float overrideCounterUpdateDuration = -1f;
        public bool IsUpToDate
        {
            get;
            private set;
        }

        public Transform GetCollectTarget()
        {
            return collectTarget;
        }

        public void SetCounterUpdateDuration(float duration)
        {
            overrideCounterUpdateDuration = duration;
        }

        public float GetCounterUpdateDuration()
        {
            // Any override of zero or more wins, so SetCounterUpdateDuration(0) makes the next
            // change jump with no animation; with the override at -1 and the default at 1.5, this
            // returns 1.5.
            return overrideCounterUpdateDuration >= 0 ? overrideCounterUpdateDuration : defaultCounterUpdateDuration;
        }

        protected void ResetCounterUpdateDuration()
        {
            overrideCounterUpdateDuration = -1f;
        }

        /// <summary>
        /// Named locks are a set, so adding the same id twice needs only one UnlockDisplay(lockId)
        /// to release it; the display stays frozen while any id remains.
        /// </summary>
        public void LockDisplay(string lockId)
        {
            locks.Add(lockId);
        }        

        protected virtual void OnEnable()
        {
            if(shouldInstantlyUpdateOnEnable)
            {
                InstantlyUpdateCounter();
            }
        }

        protected virtual void OnDisable()
        {
            // The counter snaps to the real value, and any running coroutine, such as a pending
            // hide, is stopped.
            InstantlyUpdateCounter();
            StopAllCoroutines();
        }

        /// <summary>
        /// This timed lock is separate from the named locks and overwrites any remaining time;
        /// LateUpdate counts it down.
        /// </summary>
        public void LockDisplay(float duration)
        {
            locked = true;
            lockTimer = duration;
        }

        public void UnlockDisplay()
        {
            locked = false;
            lockTimer = 0;
        }
        public void UnlockDisplay(string lockId)
        {
            locks.Remove(lockId);
        }

        public void PlayTickEffect()
        {
            if (tickScaleTweener != null)
            {
                tickScaleTweener.ResetToBeginning();
                tickScaleTweener.PlayForward();
            }
        }

        protected virtual void LateUpdate()
        {
            // The timed lock takes priority: while it runs, neither the value nor the text
            // changes. It clears on the frame its timer reaches zero or below, and updates resume
            // on the next frame.
            if (locked)
            {
                lockTimer -= Time.deltaTime;
                if (lockTimer <= 0)
                {
                    locked = false;
                }
            }
            else if (locks.Count > 0)
            {
                // do nothing
            }
            else
            {
                // The value is advanced before the text is built, so the string shows this frame's
                // value.
                UpdateCounterValue();
                counterText.text = GetCounterValueString();                
            }
        }

        public void ShowIfHidden()
        {
            if (autoHideAfterUse)
            {
                canvasGroupToggler.SetVisible(true);
            }
        }

        protected abstract string GetCounterValueString();
        protected abstract void UpdateCounterValue();
        protected abstract void InstantlyUpdateCounter();

        protected void OnValueChanged()
        {
            IsUpToDate = false;
        }

        protected void OnCounterUpdatingDone()
        {
            IsUpToDate = true;
            // StartCoroutine cannot run on an inactive object, so no hide is scheduled while the
            // object is inactive in the hierarchy.
            if (autoHideAfterUse && gameObject.activeInHierarchy)
            {
                StartCoroutine(HideCounterRoutine(hideDelay));
            }
        }

        IEnumerator HideCounterRoutine(float delay)
        {
            yield return new WaitForSeconds(delay);
            canvasGroupToggler.SetVisible(false);
        }
    }
}
