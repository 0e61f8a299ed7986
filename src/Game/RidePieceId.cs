namespace Game
{
	/// <summary>
	/// The rows of the ride pieces sheet, in its order.
	/// </summary>
	public enum RidePieceId
	{
		TreeCityNormal,
		TreeCityBoss,
	}
}
