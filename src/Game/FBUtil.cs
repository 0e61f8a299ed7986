using Facebook.Unity;

namespace Game
{
	/// <summary>
	/// Helpers for the social network.
	/// </summary>
	public static class FBUtil
	{
		/// <summary>
		/// The logged-in player's access token, or empty when nobody is logged in.
		/// </summary>
		public static string GetAccessToken()
		{
			AccessToken token = AccessToken.CurrentAccessToken;
			return token != null ? token.TokenString : string.Empty;
		}
	}
}
