namespace Game
{
	/// <summary>
	/// The rows of the map locations sheet, in its order: MapLocationStatsTable indexes by this
	/// value.
	/// </summary>
	public enum MapLocationId
	{
		Location1,
		Location2,
		Location3,
		Location4,
		Location5,
	}
}
