using Serializer;

namespace Game
{
	/// <summary>
	/// One ark power of the player: its level, saved, and its stats from the current ArkPowerList.
	/// Level 0 means not owned yet.
	/// </summary>
	[PersistClass]
	public class ArkPower
	{
		[PersistField]
		protected int level;

		ArkPowerList.CurrentArkPowerStatsHandle statsHandle;

		/// <summary>
		/// Used when loading saved data; InitLoaded gives it its id.
		/// </summary>
		public ArkPower()
		{
			level = 0;
		}

		public ArkPower(ArkPowerId id)
		{
			level = 0;
			InitLoaded(id);
		}

		public void InitLoaded(ArkPowerId id)
		{
			PowerId = id;
			statsHandle = ArkPowerList.GetCurrentArkPowerStatsHandle(id);
			if (level < 0)
			{
				level = 0;
			}
		}

		public ArkPowerId PowerId { get; private set; }

		public ArkPowerStats Stats { get { return statsHandle.Target; } }

		public PowerColor powerColor { get { return Stats.powerColor; } }

		public int Level { get { return level; } }

		public bool IsOwned { get { return level > 0; } }

		public bool CanUpgrade()
		{
			return level < Stats.maxUpgradeLevel;
		}

		public double GetUpgradeCost()
		{
			return Stats.GetUpgradeCost(level);
		}

		public void Upgrade()
		{
			level++;
			UnityEngine.Debug.Log("Color power " + PowerId + ": level " + level);
		}

		public ActiveAbility GetActiveAbility()
		{
			return LocalPlayer.data.abilityAccumulator.GetActiveAbility(Stats.ability);
		}

		/// <summary>
		/// The effect of the power's ability at the power's level.
		/// </summary>
		public float GetAdditiveEffect()
		{
			return AbilityList.Current.GetStats(Stats.ability).GetAdditiveEffect(level);
		}
	}
}
