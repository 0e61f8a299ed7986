namespace Game
{
	/// <summary>
	/// The kinds of promo events: the values of the promo events sheet's Type column and those the
	/// code names.
	/// </summary>
	public enum PromoEventType
	{
		None,
		BombsHalfPrice,
		GemPackBonus,
	}
}
