namespace Game
{
	/// <summary>
	/// What a prize gives: mites, an amount of an inventory item, artifact upgrades, or days'
	/// worth of mites.
	/// </summary>
	public enum PrizeType
	{
		Mites,
		Items,
		Artifact,
		TimeMites,
	}
}
