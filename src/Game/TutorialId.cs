namespace Game
{
	public enum TutorialId
	{
		Intro,
		Quests,
		Bombs,
		UberBlitz,
		GemUsage,
		FirstWorldReset,
		GrindEncounterExit,
		ColorPowerUpgrade,
		BluePowerActivation,
		GreenPowerActivation,
		PurplePowerActivation,
		RedPowerActivation,
		YellowPowerActivation,
	}

	/// <summary>
	/// The steps of the first session, in order.
	/// </summary>
	public enum TutorialFunnelId
	{
		S000_Launch,
		S010_Intro,
		S020_Start,
		S030_ZoomOut,
		S040_SlapUpgrade1,
		S050_SlapUpgrade2,
		S060_Temper,
		S070_UpgradeTemper,
	}
}
