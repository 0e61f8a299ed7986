using UnityEngine;
using UnityEngine.UI;

namespace Game
{
    public class BossFailIndicator : MonoBehaviour
    {
        public Animator effectAnimator;

        public void Show(EncounterStats stats)
        {
            // Only fires the Show trigger. All content comes from the prefab.
            effectAnimator.SetTrigger("Show");
        }
    }
}
