namespace Game
{
	using System;

	public class SkillRescue : Rescue
	{
		public static System.Action<RescueEventData> onSkillRescued;
		public class RescueEventData
		{
			public SkillRescue skillRescue;
			public ArkPower arkPower;
			public bool wasBlitzed;
			public RescueEncounter.RewardChoice rewardChoice;
		}

		public ArkPower arkPower { get; private set; }

		public SkillRescue(ArkPower arkPower)
		{
            this.arkPower = arkPower;
        }

		/// <summary>
		/// Ten taps at full tap damage sets the encounter's health.
		/// </summary>
		public override int GetRequiredTapsToRescue()
		{
			return 10;
		}

		public override void GiveRescue(bool wasBlitzed, RescueEncounter.RewardChoice rewardChoice)
		{
			// With no power, nothing is bought and no event fires. A power bought here is told by
			// its color's unlock popup.
			if (arkPower != null)
			{
				if (LocalPlayer.data.arkPowers.Buy(arkPower))
				{
					ColorPowerUnlockPopup.Spawn(new ColorPowerUnlockPopup.Content() { powerColor = arkPower.powerColor });
				}

				if (onSkillRescued != null)
				{
					onSkillRescued(new RescueEventData() { skillRescue = this, arkPower = arkPower, wasBlitzed = wasBlitzed, rewardChoice = rewardChoice });
				}
			}
		}

		public override void StartEncounter()
		{

		}

		public override EncounterId GetEncounterId()
		{
			return EncounterId.TripleRescue;
		}

		/// <summary>
		/// Taps never damage this rescue, so only Kill, such as blitzing through or opening its box,
		/// can finish it.
		/// </summary>
		public override bool ShouldAllowDamage()
		{
			return false;
		}

		public override bool IsGacha()
		{
			return true;
		}

		public override bool CanAutomaticallyBlitzThrough()
		{
			return true;
		}
	}
}
