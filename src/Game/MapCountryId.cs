namespace Game
{
	/// <summary>
	/// The map's regions: MapCountryStatsTable indexes by this value.
	/// </summary>
	public enum MapCountryId
	{
		Country1,
	}
}
