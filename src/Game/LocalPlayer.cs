namespace Game
{
	/// <summary>
	/// The player on this device: the save data that the game reads and changes.
	/// </summary>
	public static class LocalPlayer
	{
		public static SaveData data { get; private set; }

		/// <summary>
		/// Whether the game starts on the map rather than in the battle: once the map is open to
		/// the player and the next stage starts a new map location, which is chosen on the map.
		/// </summary>
		public static bool ShouldLaunchGameFromMapScene(SaveData saveData)
		{
			return saveData.features.IsFeatureUnlocked(FeatureId.MapView) && saveData.modes.main.progress.IsNextStartingNewLocation();
		}

		/// <summary>
		/// The player's social profile and friends.
		/// </summary>
		public static Person person { get; } = new Person();

		public static PlayerFriendsList friends { get; } = new PlayerFriendsList();

		/// <summary>
		/// Creates the player's data on its saves and reads them.
		/// </summary>
		public static void Load()
		{
			data = new SaveData(new SaveDataSerializers());
			data.Load();
		}
	}
}
