using System;

namespace Game
{
	/// <summary>
	/// The game's achievements on the platform's social service: their ids and what unlocks them,
	/// each group in tiers.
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

		public SocialServices.ServiceID beatFiendshipChallengeAchievementID = Id("BeatFiendshipChallenge");
		public SocialServices.ServiceID mapReachedAchievementID = Id("MapReached");
		public BossBombAchievement[] achievementBossBombs = {
			new BossBombAchievement { id = Id("BossBombs5"), bombCount = 5 },
			new BossBombAchievement { id = Id("BossBombs10"), bombCount = 10 },
		};
		public CounterAchievement[] achievementBossesDefeated = Counters("BossesDefeated", 10, 100, 500);
		public CounterAchievement[] achievementQuestsCompleted = Counters("QuestsCompleted", 1, 10, 50);
		public CounterAchievement[] achievementBombsUsed = Counters("BombsUsed", 10, 100);
		public CounterAchievement[] achievementPortalUsed = Counters("PortalUsed", 1, 10);
		public CounterAchievement[] achievementArtifactSlots = Counters("ArtifactSlots", 3, 6);
		public MapLocationReachAchievement[] achievementMapLocations = {
			new MapLocationReachAchievement { id = Id("MapLocation2Reached"), locationId = MapLocationId.Location2 },
			new MapLocationReachAchievement { id = Id("MapLocation3Reached"), locationId = MapLocationId.Location3 },
		};

		static SocialServices.ServiceID Id(string id)
		{
			return new SocialServices.ServiceID { id = id };
		}

		/// <summary>
		/// A tier for each count, its id the name and the count: "QuestsCompleted10".
		/// </summary>
		static CounterAchievement[] Counters(string name, params int[] targetCounts)
		{
			return Array.ConvertAll(targetCounts, count => new CounterAchievement { id = Id(name + count), targetCount = count });
		}
	}
}
