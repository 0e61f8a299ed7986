namespace Game
{
	/// <summary>
	/// The items that an encounter drops besides its mites, under conditions of the loot drop
	/// table. The sheets of this build hold no loot drop rows, so no item is attached.
	/// </summary>
	public static class ConditionalLootDrop
	{
		public static void MakeBossEncounterDrops(Loot loot, bool isOnAltPath)
		{
		}

		public static void MakeNormalEncounterDrops(Loot loot, bool isOnAltPath, bool isGrindEncounter)
		{
		}
	}
}
