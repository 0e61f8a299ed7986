namespace Game
{
	/// <summary>
	/// The gachas (prize draws) that the code and the bundles sheet name.
	/// </summary>
	public enum GachaId
	{
		BFFEventRewardGachaVE,
		BFFEventRewardGachaE,
		BFFEventRewardGachaM,
		BFFEventRewardGachaH,
		BFFEventRewardGachaVH,
		BFFEventRewardGachaI,
		BFFEventRewardGachaT,
		StarterBundle,
		BasicBundles,
		BlackFridayCyberMondayBundles,
		EventArtifactBundleSlugsInSpace,
		EventArtifactBundleTheHillsHaveIce,
		NewYearBundles,
		BundlesFeb2017,
		GroundhogBundle,
	}
}
