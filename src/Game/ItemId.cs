namespace Game
{
	/// <summary>
	/// The items of the player's inventory that the code and the sheets name.
	/// </summary>
	public enum ItemId
	{
		Gold,
		Gem,
		Crystal,
		Orbstone,
		BlueMite,
		Bomb,
		Spice,
	}
}
