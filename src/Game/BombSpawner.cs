/*
 * Spawns bomb instances during boss encounters, pays for each with one Bombs currency unit, and
 * opens the bombs shop when the player has none. OnEnable makes this spawner the static
 * activeInstance and subscribes to bomb and encounter events, and OnDisable undoes both. When an
 * encounter starts, the per-encounter count resets. When a bomb explodes, the reference to the
 * live bomb is cleared so another can be spawned. When an encounter is deactivated, usage is
 * reported if any bomb was spawned. TrySpawnBomb checks availability and inventory, then asks the
 * funds system to consume one bomb, and the spawn itself happens only in that request's success
 * callback.
 */
using System;
using UnityEngine;

namespace Game
{
    public class BombSpawner : MonoBehaviour
    {
        /// <summary>
        /// IsBombAvailable checks this cap against bombsUsedDuringEncounter, so with 3, a fourth
        /// spawn in one encounter fails the limit check.
        /// </summary>
        public static readonly int MAX_BOMBS_PER_ENCOUNTER = 3;
        public int bombsUsedDuringEncounter { get; private set; }

        public static BombSpawner activeInstance { get; private set; }

        public Bomb bombPrefab;
        public Transform effectParent;

        public static Action onBombSpawned;
        public static Action<BombSpawner, Encounter> onBombsUsedDuringEncounter;

        public AnimationClip bombExplodeAnimation;

        /// <summary>
        /// The live spawned bomb. While it is non-null, the limit check blocks a new spawn, until
        /// this bomb's onExploded clears it.
        /// </summary>
        Bomb bomb;
        

        private void OnEnable()
        {
            activeInstance = this;

            Bomb.onExploded += OnBombExploded;
            Encounter.onStarted += OnEncounterStarted;
            Encounter.onDeactivated += OnEncounterDeactivated;
        }

        private void OnDisable()
        {
            // The static is cleared only if it still points here, so disabling an older spawner
            // after a newer one was enabled does not drop the newer one.
            if (activeInstance == this)
            {
                activeInstance = null;
            }

            Bomb.onExploded -= OnBombExploded;
            Encounter.onStarted -= OnEncounterStarted;
            Encounter.onDeactivated -= OnEncounterDeactivated;
        }

        void OnBombExploded(Bomb bomb)
        {
            // The event is static, so every bomb's explosion arrives here; only the bomb this
            // spawner tracks is released.
            if (this.bomb == bomb)
            {
                this.bomb = null;
            }
        }

        void OnEncounterStarted(Encounter encounter)
        {
            bombsUsedDuringEncounter = 0;
        }

        void OnEncounterDeactivated(Encounter encounter)
        {
            if (encounter != null)
            {
                // We spawned at least one bomb
                if (bombsUsedDuringEncounter > 0)
                {
                    onBombsUsedDuringEncounter?.Invoke(this, encounter);
                }
            }
        }

        public bool TrySpawnBomb(bool useLimits = true, bool useShopFallback = true)
        {
            // Check limits & interactability, and whether we have a bomb
            if (IsBombAvailable(useLimits) && HasBombInInventory())
            {
                // Try to consume
                Action<bool> callback = delegate (bool success)
                {
                    if(success)
                    {
                        SpawnBomb();
                    }

                    // Do nothing
                };
                LocalPlayer.data.funds.Consume(new Funds.Price(CurrencyType.Bombs, 1), callback, "BombInRide", "Bombs");

                // Returns true once the purchase is requested; whether a bomb is actually spawned
                // is decided in the callback.
                return true;
            }

            // If we need to open the shop
            if (!HasBombInInventory() && useShopFallback)
            {
                DeepLinking.Open("shop", "bombs");
                return true;
            }

            // Nothing done
            return false;
        }

        public bool IsBombAvailable(bool useLimits = true)
        {
            Encounter encounter = StageLoader.Instance().GetCurrentEncounter();

            // Without limits, any current encounter allows a bomb, even while another bomb is
            // still live.
            if (!useLimits) { return encounter != null; }

            // The remaining encounter time must exceed the explode animation's length; for
            // example, a 2-second clip needs more than 2 seconds left on the timer.
            return bomb == null &&
                bombsUsedDuringEncounter < MAX_BOMBS_PER_ENCOUNTER && // We have free slots
                encounter != null &&
                encounter.IsBoss && // Available only in boss fights, because it basically clears the encounter a bit
                encounter.timer != null && // Encounter needs timer for this to make any sense
                encounter.timer.GetTime().TotalSeconds > bombExplodeAnimation.length;

        }

        public bool HasBombInInventory()
        {
            return LocalPlayer.data.funds.bombs.Get() > 0;
        }

        public bool IsInteractable()
        {
            Encounter encounter = StageLoader.Instance().GetCurrentEncounter();
            // A boss fight with an empty inventory also counts as interactable, so the shop
            // fallback in TrySpawnBomb can be reached.
            return IsBombAvailable() || (encounter != null && encounter.IsBoss && !HasBombInInventory());
        }

        void SpawnBomb()
        {
            bomb = Instantiate(bombPrefab);
            // Passing true keeps the instance's world pose when it is reparented under
            // effectParent.
            bomb.transform.SetParent(effectParent, true);
            // The count rises only on an actual spawn, never on a request whose payment failed.
            bombsUsedDuringEncounter++;

            LocalPlayer.data.counters.Increment(CounterType.BombsUsed);

            onBombSpawned?.Invoke();
        }
    }
}
