namespace Game
{
	/// <summary>
	/// A message of the day: a popup shown over the game to tell the player of something. The
	/// purchase restore message is one of them.
	/// </summary>
	public abstract class MOTDPopup : PopupBase
	{
		/// <summary>
		/// Tells the player that a purchase still pending in the store can be restored.
		/// </summary>
		public static void SpawnPurchaseRestorePopup()
		{
			MOTDPurchaseRestorePopup.Spawn();
		}
	}
}
