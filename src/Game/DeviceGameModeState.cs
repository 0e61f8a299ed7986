using System;

namespace Game
{
	/// <summary>
	/// When a mode was last left and last entered on this device. Only closeTime is kept in the save,
	/// so the time away is measured across app starts.
	/// </summary>
	[Serializer.PersistClass]
	public class DeviceGameModeState
	{
		[Serializer.PersistField]
		public DateTime closeTime;

		DateTime activationTime;

		public DeviceGameModeState()
		{
			closeTime = DateTime.MinValue;
			activationTime = DateTime.MinValue;
		}

		public bool isActive { get { return activationTime > closeTime; } }

		public void MarkActivationTime()
		{
			activationTime = DateTime.UtcNow;
		}

		public void MarkDeactivationTime()
		{
			closeTime = DateTime.UtcNow;
		}

		/// <summary>
		/// The time between the last close and the activation after it; zero if the mode was never
		/// closed or has not been activated since.
		/// </summary>
		public TimeSpan GetLastOfflineTimeSpan()
		{
			if (closeTime == DateTime.MinValue || !isActive)
			{
				return TimeSpan.Zero;
			}
			return activationTime - closeTime;
		}
	}
}
