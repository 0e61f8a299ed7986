using System;

namespace Game
{
	/// <summary>
	/// The game's achievements on the platform's social service: their ids and what unlocks them.
	/// </summary>
	[Serializable]
	public class SocialServicesData
	{
		[Serializable]
		public class BossBombAchievement
		{
			public SocialServices.ServiceID id = new SocialServices.ServiceID();
			/// <summary>
			/// Bombs used in one boss fight.
			/// </summary>
			public int bombCount;
		}

		/// <summary>
		/// Unlocked when a counter reaches targetCount; below that, its progress is reported.
		/// </summary>
		[Serializable]
		public class CounterAchievement
		{
			public SocialServices.ServiceID id = new SocialServices.ServiceID();
			public int targetCount;

			public bool IsCompleted(int counter)
			{
				return counter >= targetCount;
			}

			/// <summary>
			/// 5 of 20 gives 25.
			/// </summary>
			public double GetProgressPercent(int counter)
			{
				return 100.0 * counter / targetCount;
			}
		}

		[Serializable]
		public class MapLocationReachAchievement
		{
			public SocialServices.ServiceID id = new SocialServices.ServiceID();
			public MapLocationId locationId;
		}

		public SocialServices.ServiceID beatFiendshipChallengeAchievementID = new SocialServices.ServiceID();
		public SocialServices.ServiceID mapReachedAchievementID = new SocialServices.ServiceID();
		public BossBombAchievement[] achievementBossBombs = new BossBombAchievement[0];
		public CounterAchievement[] achievementBossesDefeated = new CounterAchievement[0];
		public CounterAchievement[] achievementQuestsCompleted = new CounterAchievement[0];
		public CounterAchievement[] achievementBombsUsed = new CounterAchievement[0];
		public CounterAchievement[] achievementPortalUsed = new CounterAchievement[0];
		public CounterAchievement[] achievementArtifactSlots = new CounterAchievement[0];
		public MapLocationReachAchievement[] achievementMapLocations = new MapLocationReachAchievement[0];
	}
}
