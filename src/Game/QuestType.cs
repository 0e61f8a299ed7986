namespace Game
{
	/// <summary>
	/// What a quest asks the player to do.
	/// </summary>
	public enum QuestType
	{
		ReachStage,
		BeatStage,
		DefeatSlugs,
		DefeatBossSlugs,
		RescueHero,
		UpgradeHero,
		UpgradeAbility,
		UseAbility,
		PurchaseArtifact,
		UpgradeArtifact,
		UsePortal,
		OfflineCoins,
	}
}
