// Stand-in for the maker's shared framework: the player's sign-in and social profile. No sign-in
// service is available, so nobody is signed in, the player has no friends and no permission.
using System.Collections.Generic;
using UnityEngine;

namespace Seriously.Framework
{
	/// <summary>
	/// A signed-in person's profile.
	/// </summary>
	public class User
	{
		public string name = string.Empty;
		public string cryptedSeriouslyId = string.Empty;
		public Texture2D pictureTexture;
	}

	public static class Player
	{
		/// <summary>
		/// The signed-in user: none.
		/// </summary>
		public static User user { get { return null; } }

		/// <summary>
		/// The signed-in user's friends: none.
		/// </summary>
		public static readonly List<User> friends = new List<User>();

		public static bool HasPermission(string permission)
		{
			return false;
		}
	}

	public static class AuthService
	{
		/// <summary>
		/// The social services that one can sign in with: none here.
		/// </summary>
		public enum SocialIdentityProvider
		{
		}
	}
}
