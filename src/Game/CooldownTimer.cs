using System;
using Serializer;

namespace Game
{
	/// <summary>
	/// A timer of real time, saved with its end time, so it runs on while the game is closed. While
	/// it runs and the game is open, it tells onTimerEnded the frame it ends; a timer that ended
	/// while the game was closed says so only through IsInCooldown.
	/// </summary>
	[PersistClass]
	public class CooldownTimer
	{
		public static Action<CooldownTimer> onTimerEnded;

		[PersistField]
		protected double durationSeconds;

		[PersistField]
		protected DateTime endTime;

		private bool isWatched;

		/// <summary>
		/// Used when loading saved data.
		/// </summary>
		public CooldownTimer()
		{
		}

		public CooldownTimer(int days, int hours, int minutes, int seconds)
		{
			durationSeconds = new TimeSpan(days, hours, minutes, seconds).TotalSeconds;
		}

		public void Activate()
		{
			endTime = DateTime.UtcNow.AddSeconds(durationSeconds);
			Watch();
		}

		public bool IsInCooldown()
		{
			bool isInCooldown = DateTime.UtcNow < endTime;
			if (isInCooldown)
			{
				// A loaded timer is watched from the first time it is asked.
				Watch();
			}
			return isInCooldown;
		}

		private void Watch()
		{
			if (!isWatched)
			{
				isWatched = true;
				GameLoader.onLateUpdate += CheckEnd;
			}
		}

		private void CheckEnd(float dt)
		{
			if (DateTime.UtcNow >= endTime)
			{
				isWatched = false;
				GameLoader.onLateUpdate -= CheckEnd;
				if (onTimerEnded != null)
				{
					onTimerEnded(this);
				}
			}
		}
	}
}
