namespace Game
{
	/// <summary>
	/// The rows of the boost shop items sheet, in its order: BoostShopItemStatsTable indexes by this value.
	/// </summary>
	public enum BoostShopItemId
	{
		PermanentDamageBoost,
		PermanentCoinBoost,
		PermanentCrystalBoost,
		TemporaryDamageBoost,
		TemporaryCoinBoost,
	}
}
