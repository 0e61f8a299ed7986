namespace Game
{
	/// <summary>
	/// Parts of the game that are hidden until the player unlocks them.
	/// </summary>
	public enum FeatureId
	{
		CoinCounter,
		StageCounter,
		DPSText,
		ActiveAbilityButtons,
		FirstArkPower,
		ArkPowers,
		ArkOrbCounter,
		Artifacts,
		Bombs,
		FiendMenu,
		SkillUpgrades,
		MultiplierInfo,
		QuestView,
		MapView,
	}
}
