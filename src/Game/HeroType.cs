using UnityEngine;

namespace Game
{
	/// <summary>
	/// A kind of hero that can join the team, by its HeroId name; its stats come from the sheets.
	/// </summary>
	public class HeroType : ScriptableObject
	{
		public string id;
		public Sprite silhouetteSprite;

		public HeroStatsBase Stats
		{
			get { return HeroRoster.GetCurrentStats(id); }
		}

		/// <summary>
		/// Null when the hero settings list no type of that id.
		/// </summary>
		public static HeroType GetById(string id)
		{
			HeroType[] heroTypes = HeroSettings.Instance().heroTypes;
			for (int i = 0; i < heroTypes.Length; i++)
			{
				if (heroTypes[i].id == id)
				{
					return heroTypes[i];
				}
			}
			return null;
		}

		/// <summary>
		/// The ability that the step from skillLevel to skillLevel + 1 gives, or the Empty ability
		/// when the hero has no further upgrade.
		/// </summary>
		public AbilityStats GetSkillUpgradeStats(int skillLevel)
		{
			string[] abilityUpgrades = Stats.abilityUpgrades;
			string abilityId = skillLevel + 1 < abilityUpgrades.Length ? abilityUpgrades[skillLevel + 1] : AbilityId.Empty.ToString();
			return AbilityList.Current.GetStats(abilityId);
		}
	}
}
