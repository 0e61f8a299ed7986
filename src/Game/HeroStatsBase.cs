using System;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// One row of a hero sheet: the costs and damage of its levels, the abilities that its skill
	/// levels give (entry 0 from the start, entry n at skill level n) and the icon of each
	/// evolution stage.
	/// </summary>
	[Serializable]
	public class HeroStatsBase
	{
		public string id;
		public string nameLocId;
		public string descLocId;
		public PowerColor powerColor;
		public float levelingCostFactor;
		public double baseCost;
		public string[] abilityUpgrades;
		public double activationBaseDamage;
		public double activationDamagePerLevel;
		public Sprite[] iconSprites;

		public string GetLocalizedName()
		{
			return Localization.Get(nameLocId);
		}
	}
}
