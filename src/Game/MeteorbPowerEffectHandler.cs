/*
 * Shows visual effects for abilities. It toggles a scene effect each frame to match the Tap2Mite
 * ability, spawns a thunderblast under this object when a huge attack starts, and spawns a
 * one-time effect for each activated ability that has an entry in its lookup. Event handlers are
 * registered while the component is enabled.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game {
    public class MeteorbPowerEffectHandler : MonoBehaviour {
        [Header("Effect Prefabs")]
        public GameObject weakPointEffect;
        public GameObject thunderblastEffect;

        [Header("Effects in Scene")]
        public GameObject tapToMiteEffect;

        private Dictionary<AbilityId, GameObject> oneTimeAbilityEffects;

        private ActiveAbility tapToMiteAbility;

        void Awake () {
            oneTimeAbilityEffects = new Dictionary<AbilityId, GameObject>();
            // The ability is looked up once here, and Update reads its state every frame after
            // that.
            tapToMiteAbility = LocalPlayer.data.abilityAccumulator.GetActiveAbility(AbilityId.Tap2Mite);
		}

        void OnEnable() {
            RegisterEventHandlers();
        }

        void OnDisable() {
            UnregisterEventHandlers();
        }

        void Update() {
            tapToMiteEffect.SetActiveChecked(tapToMiteAbility.IsActive());
        }

        private void RegisterEventHandlers() {
            ActiveAbility.onActivated += OnAbilityActivated;
            Attacks.onHugeAttackStarted += OnHugeAttackStarted;
        }

        private void UnregisterEventHandlers() {
            ActiveAbility.onActivated -= OnAbilityActivated;
            Attacks.onHugeAttackStarted -= OnHugeAttackStarted;
        }

        private void OnAbilityActivated(ActiveAbility ability) {
            // Only abilities with an entry in the lookup spawn an effect. Others are ignored.
            if (oneTimeAbilityEffects.ContainsKey(ability.Id)) {
                GameObject obj = (GameObject)GameObject.Instantiate(oneTimeAbilityEffects[ability.Id]);
                obj.transform.parent = transform;
            }
        }

        private void OnHugeAttackStarted() {
            GameObject thunderblastObj = (GameObject)GameObject.Instantiate(thunderblastEffect);
            // Keeps the effect's world position while parenting it under this handler.
            thunderblastObj.transform.SetParent(transform, true);
        }
    }
}
