namespace Game
{
	/// <summary>
	/// What an ability that boosts another active ability changes in it.
	/// </summary>
	public enum BoostParameter
	{
		Damage,
		Duration,
	}
}
