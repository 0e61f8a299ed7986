/*
 * Announces a boss when Encounter.onStarted fires for a boss encounter. It fills the title with
 * the boss name and the subtitle with the localized difficulty. It tints the subtitle and line
 * with the difficulty's emphasis color, optionally previews a crystal drop, then triggers the
 * "Show" animation.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class BossEncounterIndicator : MonoBehaviour
    {
        public Animator effectAnimator;

        public Text titleText;
        public Text subTitleText;

        public GameObject riggedDropVisualRoot;
        public Image riggedDropItemImage;
        public Text riggedDropAmountText;

        public Image lineImage;

        void OnEnable() {
            Encounter.onStarted += OnEncounterStarted;
        }

        void OnDisable() {
            Encounter.onStarted -= OnEncounterStarted;
        }

        void OnEncounterStarted(Encounter encounter) {
            if (encounter.IsBoss) {
                Show(encounter);
            }
        }

        public void Show(Encounter encounter)
        {
            // With a null encounter or null stats nothing is updated and the animation is not
            // triggered.
            if (encounter != null && encounter.Stats != null) {
                var stats = encounter.Stats;

                //Title, Subtitle
                string bossName = encounter.stageStats.GetCustomLocalizedBossName();
                // An empty custom name from the stage falls back to a random name from the
                // encounter stats.
                if (bossName == string.Empty) { //Fall back to default boss names.
                    bossName = stats.GetRandomEncounterName();
                }

                this.titleText.text = bossName;

                // The difficulty level is chosen from the encounter's MaxHealthPerDurationSecond
                // value.
                var difficultyLevel = BossDifficultyData.Instance.GetDifficultyLevel(encounter.MaxHealthPerDurationSecond);
                string difficultyLevelName = difficultyLevel.GetLocalization();

                subTitleText.text = Localization.Format("ID_BOSS_ENCOUNTER_DIFFICULTY_SUBTITLE", difficultyLevelName);
                subTitleText.color = difficultyLevel.emphasisColor;
                lineImage.color = difficultyLevel.emphasisColor;

                if (riggedDropVisualRoot != null) {
                    // The drop preview is optional and appears only when the portal can activate.
                    // The amount text is written only in that case, so a hidden preview keeps its
                    // old text.
                    bool shouldShow = LocalPlayer.data.portal.CanActivate();

                    //Amount text
                    if (shouldShow)
                        riggedDropAmountText.text = Big.FormatShort(Balancing.Current.CalculateCrystalIncreaseForStage(LocalPlayer.data, StageDefinition.Current.StageNumber));

                    riggedDropVisualRoot.SetActiveChecked(shouldShow);
                }

                effectAnimator.SetTrigger("Show");
                Debug.Log("Boss: " + titleText.text + ", " + difficultyLevelName);
            }
        }
    }
}
