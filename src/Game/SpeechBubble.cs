/*
 * Queued speech bubble that shows localized messages one at a time, reached through static helpers
 * that forward to the most recently enabled instance. Each message picks a named visual. It then
 * either hides itself after timeBeforeHiding (non-blocking) or waits for a press or dismissal
 * behind a faded background and blocking layer (blocking). When a message ends, the bubble hides,
 * calls that message's onDone and then starts the next queued message. The routine variants wrap
 * onDone so a coroutine can wait for that point.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Seriously.Framework;

namespace Game
{
    public class SpeechBubble : MonoBehaviour
    {
        [Header("Visuals, first is the default one:")]
        public NamedVisual[] visuals;

        public float timeBeforeHiding;
        /// <summary>
        /// Presses are ignored until timeSinceOpening exceeds this, so a tap made as the bubble
        /// appears cannot close it.
        /// </summary>
        public float minimumTimeBeforeAllowingToHide;

        public GameObject blockingLayer;
        public GameObject fadedBackground;


        Queue<SpeechBubbleMessage> messagesToShow = new Queue<SpeechBubbleMessage>();

        /// <summary>
        /// Advanced only by the waiting coroutines and reset to 0 when the bubble hides.
        /// </summary>
        float timeSinceOpening;
        /// <summary>
        /// Set by an accepted press or by Dismiss; it ends whichever wait coroutine is running and
        /// is cleared on hide.
        /// </summary>
        bool hasBeenPressed;
        /// <summary>
        /// True from ShowText until HideSpeechBubble; while it is set, newly queued messages wait.
        /// </summary>
        bool isShowing;

        /// <summary>
        /// Copied from the message being shown; decides whether clicks on the blocking layer
        /// dismiss it.
        /// </summary>
        bool isDismissableFromBg;

        /// <summary>
        /// Raised for an accepted press, with the pressed bubble as argument.
        /// </summary>
        public static Action<SpeechBubble> onPressed;

        public static readonly string ID_PurpleSlot = "purple";
        public static readonly string ID_Meteorb = "meteorb";
        public static readonly string ID_Slug = "slug";

        /// <summary>
        /// Target of all static helpers; while null they do nothing.
        /// </summary>
        static SpeechBubble activeInstance;

        void Awake()
        {

        }

        void OnEnable()
        {
            activeInstance = this;
        }

        void OnDisable()
        {
            // Only clears the reference if no other bubble has been enabled since.
            if(activeInstance == this)
            {
                activeInstance = null;
            }
            // Resets the timers and turns off the background, blocking layer and every visual
            // before the wait coroutines are stopped.
            HideSpeechBubble();
            StopAllCoroutines();
        }

        /// <summary>
        /// Queues a blocking message with the default visual and yields until its onDone runs; with
        /// no active bubble it ends at once.
        /// </summary>
        public static IEnumerator ShowBlockingMessageRoutine(string textId, params object[] parameters)
        {
            if(activeInstance != null)
            {
                bool isDone = false;
                Action onDone = delegate ()
                {
                    isDone = true;
                };
                activeInstance.Show(true, string.Empty, onDone, textId, parameters);

                while(isDone == false)
                {
                    yield return null;
                }
            }
        }

        public static void ShowBlockingMessage(string textId, params object[] parameters)
        {
            if(activeInstance != null)
            {
                activeInstance.Show(true, string.Empty, null, textId, parameters);
            }
        }

        /// <summary>
        /// Non-blocking variant: the bubble hides itself after timeBeforeHiding seconds unless
        /// pressed first.
        /// </summary>
        public static void ShowMessage(string textId, params object[] parameters)
        {
            if(activeInstance != null)
            {
                activeInstance.Show(false, string.Empty, null, textId, parameters);
            }
        }

        public static IEnumerator ShowGenericMessageRoutine(SpeechBubbleMessage message)
        {
            if(activeInstance != null && message != null)
            {
                // The caller's onDone is kept and chained, so it still runs, after the flag is
                // set, when the message finishes.
                Action wrappedOnDone = message.onDone;
                bool isDone = false;
                Action onDone = delegate ()
                {
                    isDone = true;
                    if(wrappedOnDone != null)
                    {
                        wrappedOnDone();
                    }
                };
                // The message object is changed in place and keeps the wrapping callback
                // afterwards.
                message.onDone = onDone;




                activeInstance.Show(message);



                while(isDone == false)
                {
                    yield return null;
                }
            }
        }

        /// <summary>
        /// Returns immediately; a null message or a missing bubble is ignored.
        /// </summary>
        public static void ShowGenericMessage(SpeechBubbleMessage message)
        {
            if(activeInstance != null && message != null)
            {
                activeInstance.Show(message);
            }
        }

        /// <summary>
        /// Ends the current message as if pressed, ignoring minimumTimeBeforeAllowingToHide and
        /// without raising onPressed.
        /// </summary>
        public static void DismissActiveSpeechBubble()
        {
            if(activeInstance != null)
            {
                activeInstance.Dismiss();
            }
        }

        public void OnSpeechBubblePressed()
        {
            // Only the first press after the minimum time counts; later presses on the same
            // message are ignored until hiding clears the flag.
            if(hasBeenPressed == false && timeSinceOpening > minimumTimeBeforeAllowingToHide)
            {
                hasBeenPressed = true;
                if(onPressed != null)
                {
                    onPressed(this);
                }
            }
        }

        private void ShowNextMessage()
        {
            if(messagesToShow.Count > 0)
            {
                // isDismissableFromBg is taken before ShowText so background clicks during this
                // message use its setting.
                SpeechBubbleMessage nextMessage = messagesToShow.Dequeue();
                isDismissableFromBg = nextMessage.isDismissableFromBg;
                // The text is localized when the message is displayed, not when it is queued.
                ShowText(
                    nextMessage.isBlocking,
                    nextMessage.visualId,
                    nextMessage.onDone,
                    Localization.Get(nextMessage.textID, nextMessage.parameters));
            }
        }

        private void ProcessQueue()
        {
            // Nothing starts while a message is visible; the finishing coroutine calls this again
            // to pull the next one.
            if(messagesToShow.Count > 0 && isShowing == false)
            {
                ShowNextMessage();
            }
        }

        void Show(bool blocking, string visualId, Action onDone, string textId, params object[] parameters)
        {
            Show(new SpeechBubbleMessage(blocking, visualId, onDone, textId, parameters));
        }

        void Show(SpeechBubbleMessage message)
        {
            if(message != null)
            {
                // Example: two ShowMessage calls in one frame show the first at once, and the
                // second only after the first has hidden and run its onDone.
                messagesToShow.Enqueue(message);
                ProcessQueue();
            }
        }

        void ShowText(bool isBlocking, string visualId, Action onDone, string textToShow)
        {
            // An empty or unknown visualId enables visuals[0]; the static helpers always pass
            // string.Empty, so they get the default unless some visual has an empty id.
            EnableVisual(visualId);
            SpeechBubbleVisual visual = GetVisual(visualId);
            visual.Show(isBlocking, textToShow);

            isShowing = true;
            // Non-blocking messages rely only on the timer; the faded background and blocking
            // layer stay off.
            if(isBlocking == false)
            {
                StartCoroutine(WaitAndHide(onDone));
            }
            else
            {
                fadedBackground.SetActiveChecked(true);
                blockingLayer.SetActiveChecked(true);
                // Blocking messages have no time limit and wait until pressed or dismissed.
                StartCoroutine(WaitForInput(onDone));
            }
        }


        IEnumerator WaitForInput(Action onDone)
        {
            while(hasBeenPressed == false)
            {
                // Time is still counted so the minimum-time check on presses can pass.
                timeSinceOpening += Time.deltaTime;
                yield return null;
            }
            // Hiding comes before onDone, so a callback that queues a message finds isShowing
            // false and shows it at once; the ProcessQueue call below then does nothing or shows
            // the next queued message.
            HideSpeechBubble();

            if(onDone != null)
            {
                onDone();
            }

            ProcessQueue();
        }

        IEnumerator WaitAndHide(Action onDone)
        {
            // Ends on the timer or an earlier press; for example, with timeBeforeHiding 3 the
            // bubble closes after about three seconds of frames unless pressed.
            while(timeSinceOpening < timeBeforeHiding && hasBeenPressed == false)
            {
                timeSinceOpening += Time.deltaTime;
                yield return null;
            }
            HideSpeechBubble();

            if(onDone != null)
            {
                onDone();
            }

            ProcessQueue();
        }

        void HideSpeechBubble()
        {
            // Resets per-message state so the next message starts its own timing and press check.
            timeSinceOpening = 0.0f;
            hasBeenPressed = false;

            // Null checks let this run from OnDisable even when these references are unset.
            if(fadedBackground != null)
            {
                fadedBackground.SetActiveChecked(false);
            }
            if(blockingLayer != null)
            {
                blockingLayer.SetActiveChecked(false);
            }

            DisableAllVisuals();
            isShowing = false;
        }

        private void Dismiss()
        {
            // Only acts while a message is showing, so it cannot mark a message as pressed before
            // it appears.
            if(isShowing)
            {
                hasBeenPressed = true;
            }
        }

        private void EnableVisual(string id)
        {
            // Every visual whose id matches is turned on and all others off.
            bool enabled = false;
            for(int i = 0; i < visuals.Length; i++)
            {
                bool isMatching = visuals[i].id == id;
                visuals[i].SetObjectEnabled(isMatching);
                if(isMatching)
                {
                    enabled = true;
                }
            }

            // No match: fall back to the default visual.
            if(!enabled)
            {
                visuals[0].SetObjectEnabled(true);
            }
        }

        private void DisableAllVisuals()
        {
            if(visuals != null)
            {
                for(int i = 0; i < visuals.Length; i++)
                {
                    if(visuals[i] != null)
                    {
                        visuals[i].SetObjectEnabled(false);
                    }
                }
            }
        }

        private SpeechBubbleVisual GetVisual(string id)
        {
            for(int i = 0; i < visuals.Length; i++)
            {
                if(visuals[i].id == id)
                {
                    return visuals[i].visual;
                }
            }

            // Same fallback as EnableVisual, so the text goes to a visual that was enabled.
            return visuals[0].visual;
        }

        public void OnBlockingLayerClicked()
        {
            // Background clicks only dismiss messages whose isDismissableFromBg was set.
            if(isDismissableFromBg)
            {
                Dismiss();
            }
        }

        [Serializable]
        public class NamedVisual
        {
            public string id;
            public SpeechBubbleVisual visual;

            /// <summary>
            /// Skips entries without a visual instead of throwing.
            /// </summary>
            public void SetObjectEnabled(bool isEnabled)
            {
                if(visual != null && visual.gameObject != null)
                {
                    visual.gameObject.SetActiveChecked(isEnabled);
                }
            }
        }

        public class SpeechBubbleMessage
        {
            public string textID;
            public object[] parameters;
            public bool isBlocking;
            public Action onDone;
            public string visualId;
            /// <summary>
            /// Not set by the constructor; it stays false unless the caller assigns it after
            /// construction.
            /// </summary>
            public bool isDismissableFromBg;


            public SpeechBubbleMessage(bool isBlocking, string visualId, Action onDone, string textID, params object[] parameters)
            {
                this.textID = textID;
                this.parameters = parameters;
                this.isBlocking = isBlocking;
                this.onDone = onDone;
                this.visualId = visualId;
            }
        }
    }
}
