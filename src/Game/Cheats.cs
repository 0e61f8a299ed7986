namespace Game
{
	/// <summary>
	/// Developer cheats that the game's debug UI calls.
	/// </summary>
	public static class Cheats
	{
		/// <summary>
		/// Switches between the main mode and the event mode and starts the battle anew.
		/// </summary>
		public static void ToggleGameModeBetweenMainAndEvents()
		{
			GameModeId modeId = LocalPlayer.data.modes.IsInMainMode ? GameModeId.Event : GameModeId.Main;
			SceneDirector.Instance().ReloadBattleScene(null, () => LocalPlayer.data.modes.ActivateMode(modeId));
		}

		/// <summary>
		/// Moves the subscription's expiry by the given minutes.
		/// </summary>
		public static void CheatSubscriptionTimeMinutes(SubscriptionId id, int deltaMinutes)
		{
			LocalPlayer.data.subscriptions.CheatExpiryMinutes(id, deltaMinutes);
		}
	}
}
