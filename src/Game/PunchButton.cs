/*
 * Shows a punch button with a chance at each encounter start; pressing it makes one critical tap
 * attack on the current encounter. The button is hidden from enable until an encounter start rolls
 * under punchTokenProbability. It then stays shown until used, and hides again after a successful
 * attack.
 */
using UnityEngine;

namespace Game
{
    public class PunchButton : MonoBehaviour
    {
        public GameObject buttonRoot;
        public AudioClipWithProperties sfxAttack;

        [Tooltip("If specified, VFX will be spawned on button press")]
        public GameObject effectPrefab;

        private bool isAvailable;
        public float punchTokenProbability = 0.4f;

        void OnEnable()
        {
            SetAvailable(false);
            Encounter.onStarted += OnEncounterStarted;
        }

        void OnDisable()
        {
            Encounter.onStarted -= OnEncounterStarted;
        }

        private void OnEncounterStarted(Encounter encounter)
        {
            // Random.value lies in [0, 1], so the default 0.4 gives about a 40% chance. A failed
            // roll leaves the button as it was, so an already shown button stays shown.
            if (UnityEngine.Random.value <= punchTokenProbability)
            {
                SetAvailable(true);
            }
        }

        private void SetAvailable(bool isAvailable)
        {
            this.isAvailable = isAvailable;
            buttonRoot.SetActive(this.isAvailable);
        }

        public void OnPunchButtonPressed()
        {
            MakeAttack();
        }

        private bool MakeAttack()
        {
            if (!isAvailable)
            {
                return false;
            }

            var encounter = StageLoader.Instance().GetCurrentEncounter();
            if (encounter == null)
            {
                return false;
            }

            // The damage is one fifth of the encounter's maximum health: 500 max health deals 100.
            var attackDamage = encounter.MaxHealth * 0.2;
            // The tap is placed at the button's screen position, projected through the main
            // camera.
            var handTapPos = (Vector2)Camera.main.WorldToScreenPoint(buttonRoot.transform.position);

            var attack = new Attack()
            {
                damage = attackDamage,
                delay = 0,
                type = Attack.Type.Tap,
                screenPosition = handTapPos,
                isCritical = true
            };
            LocalPlayer.data.attacks.Make(attack);

            AudioPlayer.PlayAudio(sfxAttack);

            if (effectPrefab != null)
            {
                // The effect is parented without keeping its world position and placed at the
                // button's origin.
                var tempParticles = GameObject.Instantiate(effectPrefab);
                
                tempParticles.transform.SetParent(transform ,false);
                tempParticles.transform.localPosition = Vector3.zero;
            }

            SetAvailable(false);

            return true;
        }
    }
}
