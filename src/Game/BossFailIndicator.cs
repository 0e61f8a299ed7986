/*
 * Triggers the "Show" animation when a boss encounter is lost. Show does nothing else with its
 * argument.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class BossFailIndicator : MonoBehaviour
    {
        public Animator effectAnimator;

        void OnEnable() {
            Encounter.onLose += OnEncounterLost;
        }

        void OnDisable() {
            Encounter.onLose -= OnEncounterLost;
        }

        void OnEncounterLost(Encounter encounter) {
            if (encounter.IsBoss) {
                Show(encounter.Stats);
            }
        }

        public void Show(EncounterStats stats)
        {
            effectAnimator.SetTrigger("Show");
        }
    }
}
