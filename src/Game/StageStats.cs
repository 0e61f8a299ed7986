using System;

namespace Game
{
	/// <summary>
	/// One row of the stage sheets: the encounters of a stage, its boss, its ride theme and what is
	/// rescued from the boss.
	/// </summary>
	[Serializable]
	public class StageStats
	{
		public enum RescueType
		{
			None,
			Hero,
			Skill,
			Gacha,
		}

		public ProgressionTrack track;

		/// <summary>
		/// The event of an event track stage, empty on other tracks.
		/// </summary>
		public string contextName;

		public EncounterId[] encounterIds;
		public EncounterId bossEncounterId = EncounterId.None;
		public string bossNameLocId;
		public string rideThemeId;

		public RescueType rescueType;
		/// <summary>
		/// The hero id, the ark power color or the gacha, by rescueType.
		/// </summary>
		public string rescueId;

		public bool isMilestone;
		public string milestoneGacha;
		public int milestoneGachaTier;

		public HeroType rescueHeroType
		{
			get { return rescueType == RescueType.Hero ? HeroType.GetById(rescueId) : null; }
		}

		public PowerColor rescueSkillColor
		{
			get { return (PowerColor)Enum.Parse(typeof(PowerColor), rescueId); }
		}

		/// <summary>
		/// The boss name that the sheet gives this stage, or empty when the boss keeps its own.
		/// </summary>
		public string GetCustomLocalizedBossName()
		{
			return string.IsNullOrEmpty(bossNameLocId) ? string.Empty : Localization.Get(bossNameLocId);
		}
	}
}
