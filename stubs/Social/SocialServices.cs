// Stand-in for the platform's social service (achievements of the device's game center or games
// service). Nothing is reached: unlocks and progress are recorded here, on this device only.
using System;
using System.Collections.Generic;

public static class SocialServices
{
	/// <summary>
	/// An achievement's id on the service.
	/// </summary>
	[Serializable]
	public class ServiceID
	{
		public string id = string.Empty;

		public string GetID()
		{
			return id;
		}
	}

	/// <summary>
	/// The progress in percent that each achievement was last given; 100 is unlocked.
	/// </summary>
	public static readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

	public static void UnlockAchievement(ServiceID id)
	{
		UnlockAchievement(id.GetID(), 100);
	}

	public static void UnlockAchievement(string id, double progress)
	{
		achievements[id] = progress;
	}
}
