/*
 * Describes one quest and builds its localized text; each of the four format arguments is filled
 * only for the quest types that use it and stays empty otherwise.
 */
using UnityEngine;

namespace Game
{
	[System.Serializable]
	public class QuestStats
	{
		public QuestId id;

		public bool isChained;
		public int chainOrder;

		public QuestType type;
		public HeroId heroTargetId;
		public AbilityId abilityTargetId;
		public int targetValue;

		public GachaPrizeId rewardGachaPrizeId;

		public string descLocId;
		public Sprite sprite;

		/// <summary>
		/// Empty or null means not yet computed; the enum name is then converted once and reused on
		/// later reads.
		/// </summary>
		string heroTargetIdString;	// Lazy load of string conversion to avoid needless allocations
		// Helper to convert the enum target id to a string id
		public string HeroTargetIdString
		{
			get { 
				if (string.IsNullOrEmpty(heroTargetIdString))
				{
					heroTargetIdString = heroTargetId.ToString();
				}
				return heroTargetIdString;
			}
		}

		public string GetLocalizedDescription()
		{
			string heroName = string.Empty;
			// Only hero quests look up a hero name, only ability quests an ability description,
			// and only ReachStage a location name, which treats targetValue as a stage number on
			// the main track.
			if (type == QuestType.UpgradeHero || type == QuestType.RescueHero)
			{
				heroName = HeroRoster.GetCurrentStats(HeroTargetIdString).GetLocalizedName();
			}

			string abilityDesc = string.Empty;
			if (type == QuestType.UseAbility || type == QuestType.UpgradeAbility)
			{
				abilityDesc = AbilityList.Current.GetStats(abilityTargetId).GetFormattedShortDescription(0, PowerColor.Purple, string.Empty);
			}

			string stageLocation = string.Empty;
			if (type == QuestType.ReachStage)
			{
				stageLocation = new StageDefinition(ProgressionTrack.Main, targetValue, null).LocalizedLocationName;
			}

			// The arguments are always passed in this order: targetValue, hero name, ability
			// description, stage location.
			return Localization.Format(descLocId, targetValue, heroName, abilityDesc, stageLocation);
		}
	}
}
