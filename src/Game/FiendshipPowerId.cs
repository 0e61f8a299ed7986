namespace Game
{
	/// <summary>
	/// The fiendship powers that the code names.
	/// </summary>
	public enum FiendshipPowerId
	{
		LongAllDamage,
	}
}
