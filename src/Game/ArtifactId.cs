namespace Game
{
	/// <summary>
	/// The rows of the artifacts sheet, in its order: ArtifactStatsTable indexes by this value.
	/// </summary>
	public enum ArtifactId
	{
		SlugHammer,
		CoinMagnet,
		FingerOfSteel,
		CoinBag,
		RoyalScepter,
		HowiesWand,
		TempersMask,
		SlugSpray,
		MightySpring,
		Spellbook,
		WusStaff,
		OomphBerry,
		GoldCompass,
		GenesHat,
		CursedCoil,
		KwincysWeb,
		DiamondMagnet,
		CrystalFinder,
		VipBackpack,
	}
}
