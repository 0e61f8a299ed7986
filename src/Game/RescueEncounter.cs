/*
 * An encounter whose health is a number of taps, with a Rescue supplying the reward and the rules.
 * While running, only tap attacks are allowed and active abilities are paused; Deactivate undoes
 * both. Taps damage it if the rescue allows damage. Otherwise, for a gacha rescue, the first tap
 * picks the middle box and kills it. A win hands the blitz flag and chosen box to the rescue.
 */
namespace Game
{
	using UnityEngine;
	
	using System.Collections.Generic;

	public class RescueEncounter : Encounter
	{
		public static System.Action<RescueEncounter> onRescueEncounterStarted;

		public Rescue rescue { get; protected set; }

		public enum RewardChoice
		{
			Left,
			Middle,
			Right,
			/// <summary>
			/// None means no box has been chosen yet. It is the value passed to the rescue when
			/// none was picked.
			/// </summary>
			None,
		}
		public RewardChoice chosenReward { get; private set; }
		
		public RescueEncounter(Rescue rescue, EncounterStats encounterStats, StageStats stageStats, StagePart.PartType stagePartType, double health, double lootMites, bool isBoss, double bossBaseDuration, List<InventoryItem> riggedItemDrops, int encounterIndex)
		{
			this.rescue = rescue;
			double bossDuration = 0;
			// The passed stats, loot, boss flag and duration are replaced. Stats come from the
			// rescue's encounter id, there is no loot, and there is no boss timer.
			lootMites = 0;

			EncounterStatsTable encounterStatsTable = SheetDataIndex.Instance().encounterStatsTable;
			encounterStats = encounterStatsTable.GetStats(this.rescue.GetEncounterId());

			health = CalculateAdjustedHealth();

			isBoss = false;
			
			chosenReward = RewardChoice.None;
			
			Init(encounterStats, stageStats, stagePartType, health, 1, lootMites, isBoss, bossDuration, riggedItemDrops, false, encounterIndex);
		}
		private double CalculateAdjustedHealth()
		{
			int requiredTapCount = rescue.GetRequiredTapsToRescue();

			// Example: 6 taps at 12.5 tap damage gives 75. Tap damage below 1 counts as 1, so the
			// same rescue gets 6.
			double tapDPS = System.Math.Max(LocalPlayer.data.attacks.GetFullTapDamage(), 1);

			//You can't use decimal amounts of enemy progress, so round up.
			return System.Math.Ceiling(requiredTapCount * tapDPS);
		}

		public override bool IsRescue()
		{
			return true;
		}

		protected override void Activate()
		{
			if (!isActive)
			{

			}
			base.Activate();
		}


		public override void Start()
		{
			if (!isStarted)
			{
				// Health is recomputed at start from the tap damage at that moment. The isStarted
				// guard keeps repeated Start calls from redoing this setup.
				ReInitHealths(CalculateAdjustedHealth());

				ForcePlayIdleState();
				rescue.StartEncounter();

				LocalPlayer.data.battleState.hasOnlyTapAttacks = true;

				ActiveAbility.SetAllPaused(true);

				if (onRescueEncounterStarted != null)
				{
					onRescueEncounterStarted(this);
				}
			}
			base.Start();
		}

		public override double DoAttack(double damage, Attack.Type attackType)
		{
			if (attackType == Attack.Type.Tap && rescue.ShouldAllowDamage())
			{
				return base.DoAttack(damage, attackType);
			}
			// A gacha rescue takes no damage: the first tap opens a box, which wins it.
			if (attackType == Attack.Type.Tap && rescue.IsGacha() && chosenReward == RewardChoice.None)
			{
				// Kill sets the health high enough that Win runs, and Deactivate then gives the
				// reward with Middle as the choice.
				ChooseReward(RewardChoice.Middle);
				Kill();
			}
			return 0;
		}

		protected override void Deactivate()
		{
			if (isActive)
			{	
				LocalPlayer.data.battleState.hasOnlyTapAttacks = false;

				ActiveAbility.SetAllPaused(false);

				// isWon is set by Win before it calls Deactivate. A flee or loss leaves it false,
				// so no reward is given.
				bool isRescued = isWon;
				if (isRescued)
				{
					GiveRescue();
				}
			}
			
			base.Deactivate(); 
		}

		private void GiveRescue()
		{
			if (rescue != null)
			{
				rescue.GiveRescue(wasBlitzed, chosenReward);
			}
		}

        public void ChooseReward(RewardChoice rewardChoice)
		{
			string state = string.Empty;

			chosenReward = rewardChoice;

			switch (rewardChoice)
			{
				case RewardChoice.Left:
					state = "Open Left";
					break;
				case RewardChoice.Middle:
					state = "Open Middle";
					break;
				case RewardChoice.Right:
					state = "Open Right";
					break;
			}

			// Only the first enemy, the box, plays the open animation. The None choice maps to no
			// named state.
			enemies[0].SetOverrideAnimatorState(state);
			
		}

		public void ForcePlayIdleState()
		{
			if (enemies != null)
			{
				for (int i = 0; i < enemies.Length; i++)
				{
					enemies[i].PlayIdleState();
				}
			}
		}

	}
}
