namespace Game
{
	/// <summary>
	/// One prize that gachas can give: mites, an amount of an item, or upgrades of an artifact.
	/// </summary>
	[System.Serializable]
	public class GachaPrizeStats
	{
		public GachaPrizeId id;
		public PrizeType prizeType;
		public double amount;
		public double modifier;
		public ItemId itemId;
		public string artifactIdString;
	}
}
