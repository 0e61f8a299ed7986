namespace Game
{
	/// <summary>
	/// What a quest asks of the player, by the Type column of the quests sheet.
	/// </summary>
	public enum QuestType
	{
		BeatStage,
		ReachStage,
		UpgradeHero,
		RescueHero,
		UseAbility,
		UpgradeAbility,
		DefeatSlugs,
		DefeatBossSlugs,
		OfflineCoins,
		UsePortal,
		PurchaseArtifact,
		UpgradeArtifact,
	}
}
