namespace Game
{
	/// <summary>
	/// The player on this device: the save data that the game reads and changes.
	/// </summary>
	public static class LocalPlayer
	{
		public static SaveData data { get; private set; }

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
