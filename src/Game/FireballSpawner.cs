/*
 * Spawns a timed series of fireballs after the fireball ability activates. The ability event sets
 * the count and the interval. Update then counts time while the battle is not paused and spawns
 * one fireball per interval until the count runs out. Each fireball appears at the current
 * encounter, or at the spawner if there is none.
 */
using UnityEngine;

namespace Game {
    public class FireballSpawner : MonoBehaviour {
        public GameObject fireballPrefab;
        private bool isSpawningFireballs;
        private float durationBetweenFireballs;
        private float fireballTimer;
        private int fireballsToSpawn;

        void OnEnable() {
            ActiveAbility.onActivated += OnAbilityActivated;
        }

        void OnDisable() {
            ActiveAbility.onActivated -= OnAbilityActivated;
        }

        // Update is called once per frame
        void Update() {
            // Paused battle time does not advance the timer, so the series stretches across any
            // pause.
            if (isSpawningFireballs && !LocalPlayer.data.battleState.IsPaused) {
                fireballTimer += Time.deltaTime;

                if (fireballTimer >= durationBetweenFireballs) {
                    fireballTimer = 0;
                    SpawnFireball();
                    fireballsToSpawn--;
                    if (fireballsToSpawn <= 0) {
                        isSpawningFireballs = false;
                    }
                }
            }
        }

        private void OnAbilityActivated(ActiveAbility activeAbility) {
            if (activeAbility.Id == AbilityId.Fireball) {
                isSpawningFireballs = true;
                ArkPower meteorbPower = LocalPlayer.data.arkPowers.GetPowerForColor(PowerColor.Purple);
                // The count comes from the purple power's additive effect, rounded to the nearest
                // whole number.
                fireballsToSpawn = Mathf.RoundToInt(meteorbPower.GetAdditiveEffect());
                // Spreads the fireballs across the ability's active span. Example: a 5-second span
                // with 10 fireballs gives 0.5 seconds between spawns.
                durationBetweenFireballs = (float)activeAbility.activeSpan.TotalSeconds / fireballsToSpawn;

                fireballTimer = 0;
            }
        }

        private void SpawnFireball() {
            Transform target = StageLoader.Instance().CurrentEncounterTransform;
            if (target == null) {
                target = this.transform;
            }
            // Spawned at the target's position, then parented to the spawner while keeping that
            // world position.
            GameObject spawnedFireball = (GameObject)GameObject.Instantiate(fireballPrefab, target.position, Quaternion.identity);
            spawnedFireball.transform.SetParent(transform, true);
        }
    }
}
