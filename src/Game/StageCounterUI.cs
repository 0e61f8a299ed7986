/*
 * Stage progress bar that shows the player's stage and a target stage, redrawn on enable and each
 * time a stage part starts. The target is the king stage the stage stats table reports as next, or
 * the last stage when none is ahead. The bar fills from just after the previous king stage up to
 * that target, and the handle hides once the target is reached.
 */
using UnityEngine;
using UnityEngine.UI;
using Seriously.Framework;

namespace Game
{
    public class StageCounterUI : MonoBehaviour
    {
        public Slider stageProgressSlider;
        public Text stageNumberText;
        public Text targetStageNumberText;
        public GameObject handleObject;

        public GameObject kingIndicatorRoot;
        public GameObject orbstoneIndicatorRoot;

        void OnEnable()
        {
            // Both indicators are switched off on enable and nothing here turns them on.
            kingIndicatorRoot.SetActiveChecked(false);
            orbstoneIndicatorRoot.SetActiveChecked(false);
            UpdateVisuals();
            StagePart.onStart += OnStageStarted;
        }

        void OnDisable()
        {
            StagePart.onStart -= OnStageStarted;
        }

        private void OnStageStarted(StagePart stagePart)
        {
            UpdateVisuals();
        }

        private void UpdateVisuals()
        {
            int playerStageNumber = LocalPlayer.data.progress.stageNumber;
            stageNumberText.text = playerStageNumber.ToString();

            int maxStageNumber = Stages.Current.MaxStageNumber;
            // The bar runs from the last king's stage to the next king's, or to the last stage
            // once no king is ahead.
            StageStatsTable stageStatsTable = SheetDataIndex.Instance().stageStatsTable;
            int[] kingStages = stageStatsTable.kingStages;
            int nextKingIndex = stageStatsTable.GetNextKingStageIndex(playerStageNumber);
            // An index past the end of kingStages means no king stage remains, so the last stage
            // becomes the target.
            int targetStageNumber = nextKingIndex < kingStages.Length ? kingStages[nextKingIndex] : maxStageNumber;
            // Before the first king stage the bar starts from stage 0.
            int thresholdStageNumber = nextKingIndex > 0 ? kingStages[nextKingIndex - 1] : 0;
            // These clamps keep both numbers within the stages that exist.
            if(targetStageNumber > maxStageNumber)
            {
                targetStageNumber = maxStageNumber;
            }

            if(playerStageNumber > maxStageNumber)
            {
                playerStageNumber = maxStageNumber;
            }
            const int thresholdInterval = 1;
            float progressRatio;
            // Example: threshold 10, target 20 and player 14 give (14 - 11) / (20 - 11) = 0.33.
            // The first stage after the threshold shows an empty bar, and a span of one stage or
            // less shows a full bar, which also avoids a division by zero.
            if(targetStageNumber > thresholdStageNumber + thresholdInterval)
            {
                float clampedStageNumber = (float)(playerStageNumber - (thresholdStageNumber + thresholdInterval));
                float totalIntervalCount = (float)(targetStageNumber - (thresholdStageNumber + thresholdInterval));
                progressRatio = Mathf.Clamp01(clampedStageNumber / totalIntervalCount);
            }
            else
            {
                progressRatio = 1f;
            }
            stageProgressSlider.value = progressRatio;

            targetStageNumberText.text = targetStageNumber.ToString();

            // The handle hides when the player is at or past the target.
            bool isMaxed = (playerStageNumber >= targetStageNumber);
            handleObject.SetActiveChecked(!isMaxed);
        }
    }
}
