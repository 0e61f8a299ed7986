namespace Game
{
	/// <summary>
	/// The currencies that a price or a cost is paid in.
	/// </summary>
	public enum CurrencyType
	{
		Gold,
		Gems,
		Crystal,
		Orbs,
		BlueMites,
		Bombs,
	}
}
