namespace Game
{
	/// <summary>
	/// The rows of the promo events sheet, in its order.
	/// </summary>
	public enum PromoEventId
	{
		NullPromo,
	}
}
