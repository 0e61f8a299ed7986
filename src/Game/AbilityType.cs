namespace Game
{
	/// <summary>
	/// Whether an ability works all the time or only while it is activated.
	/// </summary>
	public enum AbilityType
	{
		Passive,
		Active,
	}
}
