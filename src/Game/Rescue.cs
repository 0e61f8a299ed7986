/*
 * Base for rescue rewards. Subclasses define the tap count, the damage rules and what is given.
 * EndRescue raises onRescueEnded at most once per instance.
 */
namespace Game
{
	using System;

	/// <summary>
	/// This class represents the reward given to a player after rescuing someone.
	/// </summary>
	public abstract class Rescue
	{
		public static System.Action<Rescue> onRescueEnded;

		private bool hasEnded = false;

		/// <summary>
		/// RescueEncounter calls this from Deactivate after a win, with the blitz flag and the
		/// chosen box.
		/// </summary>
		public abstract void GiveRescue(bool wasBlitzed, RescueEncounter.RewardChoice rewardChoice);
		public abstract int GetRequiredTapsToRescue();
		public abstract void StartEncounter();
		public abstract EncounterId GetEncounterId();
		public abstract bool ShouldAllowDamage();
		public abstract bool IsGacha();
		public abstract bool CanAutomaticallyBlitzThrough();
		


        protected Rescue()
		{
			hasEnded = false;
        }

        ~Rescue()
		{
		}

		public void EndRescue()
		{
			// The hasEnded flag keeps repeated calls from raising onRescueEnded more than once.
			if(!hasEnded)
			{
				hasEnded = true;
				if(onRescueEnded != null)
				{
					onRescueEnded(this);
				}
			}
		}
	}
}
