/*
 * When StageLoader.onStageWon fires, shows the location name of the next stage and a progress
 * subtitle, then triggers "Show". On the last stage of a track both texts are blanked, but the
 * animation still plays.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class BossWinIndicator : MonoBehaviour
    {
        public Text titleText;
        public Text subTitleText;
        public Animator effectAnimator;

        void OnEnable() {
            StageLoader.onStageWon += OnStageWon;
        }

        void OnDisable() {
            StageLoader.onStageWon -= OnStageWon;
		}

        void OnStageWon (StageDefinition stageDefinition) {
            Show(stageDefinition);
		}

		public void Show(StageDefinition stageDefinition)
		{
			// Example: winning stage 12 displays the details of stage 13, built from the won
			// stage's definition.
			int reachedStageNumber = stageDefinition.StageNumber + 1;

            //Special case the finale
            if (!stageDefinition.IsLastStageOfTrack()) {
                StageDefinition reachedStage = new StageDefinition(stageDefinition, reachedStageNumber);

                titleText.text = reachedStage.LocalizedLocationName;
				subTitleText.text = Localization.Get("ID_BOSS_ENCOUNTER_WIN_SUBTITLE", reachedStage.FormatString("{0}/{5}"));
			} else {
                titleText.text = string.Empty;
				subTitleText.text = string.Empty;
            }

			effectAnimator.SetTrigger("Show");
		}
	}
}
