/*
 * An encounter with no enemy and no damage: it pauses the battle while a chest waits to be opened
 * and counts as won once it is. Start raises onStarted and pauses the battle state. It then either
 * wins at once, when there is no chest or the chest is already open, or subscribes to the chest's
 * onFinished and makes the chest activateable. Win and Unload resume the battle only while
 * isActive is set, and Win clears it, so the pause is released once.
 */
using UnityEngine;

namespace Game
{
    public class ChestEncounter : Encounter
    {
        RideMultiLockChest chest;
        SpecialStagePartStats specialPartStats;

        public ChestEncounter(RideMultiLockChest chest, StageStats stageStats, StagePart.PartType stagePartType, SpecialStagePartStats specialPartStats)
            : base(null, stageStats, stagePartType, 0, 0, false, 0, null, false, 0)
        {
            this.chest = chest;
            this.specialPartStats = specialPartStats;

            if (this.chest != null)
            {
                this.chest.InitChest(this.specialPartStats);
            }
        }

        public override void Start()
        {
            if(Encounter.onStarted != null)
            {
                Encounter.onStarted(this);
            }

            isStarted = true;
            isActive = true;

            LocalPlayer.data.battleState.Pause();

            if (chest == null || chest.isOpened)
            {
                Win();
            }
            else
            {
                chest.onFinished += OnChestInteractionFinished;
                chest.MakeActivateable(true);
            }
        }

        void OnChestInteractionFinished()
        {
            // Unsubscribes first, so a repeated finish from the chest does not reach this handler
            // again.
            chest.onFinished -= OnChestInteractionFinished;
            Debug.Log("The chest is open");
            Win();
        }

        void Win()
        {
            if (isActive)
            {
                isActive = false;

                LocalPlayer.data.battleState.Resume();

                if (Encounter.onWin != null)
                {
                    Encounter.onWin(this);
                }
            }
        }

        public override void Unload()
        {
            // A chest left unopened, as the part is unloaded, releases the pause of Start too.
            if (isActive)
            {
                LocalPlayer.data.battleState.Resume();
            }
            base.Unload();
        }

        public override void Flee()
        {
            // Nope
        }

        protected override double DoDamage(double damage, bool isContinuous = false)
        {
            // Always returns zero, so damage dealt here has no effect.
            return 0;
        }

        public override void DoHazardDamage(float damageMultiplier)
        {
            // No hazard effect
        }

        public override double GetHealth()
        {
            return 0;
        }

        public override void Update(float dt)
        {
        }
    }
}
