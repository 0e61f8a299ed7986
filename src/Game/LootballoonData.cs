namespace Game
{
	/// <summary>
	/// The loot balloon track's state: the health of its king.
	/// </summary>
	public class LootballoonData
	{
		public double kingHealth;

		public double GetKingHealth()
		{
			return kingHealth;
		}
	}
}
