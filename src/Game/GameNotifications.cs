namespace Game
{
	/// <summary>
	/// The game's side of its notifications: a notification that opened the game may carry a deep
	/// link, which is opened once the battle has nothing else to show.
	/// </summary>
	public static class GameNotifications
	{
		static string pendingDeepLinkTarget;
		static string pendingDeepLinkParameter;

		public static void OpenDeepLinkIfAvailable()
		{
			if (!string.IsNullOrEmpty(pendingDeepLinkTarget))
			{
				string target = pendingDeepLinkTarget;
				pendingDeepLinkTarget = null;
				DeepLinking.Open(target, pendingDeepLinkParameter);
			}
		}
	}
}
