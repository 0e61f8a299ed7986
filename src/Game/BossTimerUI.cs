/*
 * Polls the current encounter from StageLoader every frame. While an active encounter has a timer,
 * it shows the formatted time as text and its phase on the slider; otherwise it hides the content
 * root.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class BossTimerUI : MonoBehaviour
    {
        public GameObject contentRootObject;
        public Text timerText;
        public Slider timerSlider;
        public TweenScale timerScaleTweener;

        public double countdownStartTime = 6.0;

        void Update() {
            UpdateTimer();
        }

        void UpdateTimer ()
		{
			var encounter = StageLoader.Instance().GetCurrentEncounter();
            var encounterTimer = encounter != null && encounter.IsActive ? encounter.timer : null;
            bool hasTimer = encounterTimer != null;
            
			if (hasTimer)
            {
                string timerFormattedText = encounterTimer.GetFormattedTime();
                // The scale pulse restarts only when the displayed text changes and GetTime is
                // below countdownStartTime seconds. With 6.0, each text change under six seconds
                // pulses once.
                if (timerFormattedText != this.timerText.text)
                {
                    if (encounterTimer.GetTime().TotalSeconds < this.countdownStartTime)
                    {
                        this.timerScaleTweener.ResetToBeginning();
                        this.timerScaleTweener.PlayForward();
                    }
                }
                this.timerText.text = timerFormattedText;
                // The phase is a double and is cast to float for the slider.
                this.timerSlider.value = (float)encounterTimer.GetPhase();
            }

            this.contentRootObject.SetActiveChecked (hasTimer);
        }
	}
}
