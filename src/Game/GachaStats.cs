namespace Game
{
	/// <summary>
	/// A gacha (prize draw): what drawing from it costs, and its prizes with their weights. A
	/// gacha of several tiers (the milestones of an event) gives the prizes of one tier.
	/// </summary>
	[System.Serializable]
	public class GachaStats
	{
		[System.Serializable]
		public class Entry
		{
			public GachaPrizeId prizeId;
			public int tier;
			public float weight;
		}

		public string id;
		public CurrencyType costCurrency;
		public int cost;
		public Entry[] prizes;
	}
}
