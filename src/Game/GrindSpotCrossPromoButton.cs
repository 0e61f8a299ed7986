/*
 * Shows a cross-promotion button after the player loses to or flees from a boss, and hides it
 * again once play moves outside grind content. Encounter and stage events update one static flag
 * shared by all instances, and each instance then pushes that flag to its optional button object
 * and canvas group. Subscriptions exist only while the component is enabled.
 */
using UnityEngine;

namespace Game
{
    public class GrindSpotCrossPromoButton : MonoBehaviour
    {
        /// <summary>
        /// Static so the decision survives this component being disabled and is seen by every
        /// instance.
        /// </summary>
        private static bool shouldShowCrossPromo = false;

        public GameObject buttonRoot;
        public CanvasGroupToggler canvasGroupToggler;

        private void OnEnable()
        {
            Encounter.onStarted += OnEncounterStarted;
            Encounter.onLose += OnEncounterLose;
            Encounter.onFlee += OnEncounterFlee;
            StagePart.onStart += OnStagePartStart;

            // Applies any change made by other instances while this one was disabled.
            RefreshVisuals();
        }

        private void OnDisable()
        {
            Encounter.onStarted -= OnEncounterStarted;
            Encounter.onLose -= OnEncounterLose;
            Encounter.onFlee -= OnEncounterFlee;
            StagePart.onStart -= OnStagePartStart;
        }

        private void SetState(bool shouldShow)
        {
            // A true request is still vetoed by CanShow, while false always clears the flag.
            GrindSpotCrossPromoButton.shouldShowCrossPromo = (shouldShow && CanShow());
            RefreshVisuals();
        }

        private bool CanShow()
        {
            // Example: with zero resets, stage 35 keeps it hidden and stage 36 allows it.
            return LocalPlayer.data.counters.Get(CounterType.Resets) > 0 || LocalPlayer.data.progress.stageNumber > 35;
        }

        private void RefreshVisuals()
        {
            if (this.buttonRoot != null)
            {
                this.buttonRoot.SetActiveChecked(GrindSpotCrossPromoButton.shouldShowCrossPromo);
            }

            if (this.canvasGroupToggler != null)
            {
                this.canvasGroupToggler.SetVisible(GrindSpotCrossPromoButton.shouldShowCrossPromo);
            }
        }

        private void OnEncounterStarted(Encounter encounter)
        {
            if (!StageLoader.Instance().IsInGrindEncounter())
            {
                SetState(false);
            }
        }

        private void OnStagePartStart(StagePart stagePart)
        {
            // A null part leaves the state unchanged.
            if (stagePart != null && stagePart.partType != StagePart.PartType.Grind)
            {
                SetState(false);
            }
        }

        private void OnEncounterLose(Encounter encounter)
        {
            if (encounter.IsBoss) SetState(true);
        }

        private void OnEncounterFlee(Encounter encounter)
        {
            if (encounter.IsBoss) SetState(true);
        }
    }
}
