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
			string contextName = modeId == GameModeId.Event ? LocalPlayer.data.events.CurrentEvent.EventTypeName : null;
			SceneDirector.Instance().ReloadBattleScene(null, () => LocalPlayer.data.modes.ActivateMode(modeId, contextName));
		}

		/// <summary>
		/// A subscription's expiry comes from the store alone, so it is not moved; this only says so.
		/// </summary>
		public static void CheatSubscriptionTimeMinutes(SubscriptionId id, int deltaMinutes)
		{
			UnityEngine.Debug.LogWarning("The expiry of subscription " + id + " comes from the store and is not changed.");
		}
	}
}
