using System;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The fiendship powers, in FiendshipPowerId order.
	/// </summary>
	public class FiendshipPowerStatsTable : ScriptableObject
	{
		public FiendshipPowerStats[] stats;

		public FiendshipPowerStats GetStats(FiendshipPowerId id)
		{
			return stats[(int)id];
		}

		/// <summary>
		/// A random power of the top class or of the others; a class without powers draws from
		/// all of them.
		/// </summary>
		public FiendshipPowerId RandomizePowerFromClass(bool isTopClass)
		{
			FiendshipPowerStats[] powers = Array.FindAll(stats, power => power.isTopClass == isTopClass);
			if (powers.Length == 0)
			{
				powers = stats;
			}
			return powers[UnityEngine.Random.Range(0, powers.Length)].id;
		}
	}
}
