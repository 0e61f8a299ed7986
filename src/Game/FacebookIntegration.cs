using System;
using System.Collections.Generic;
using Facebook.Unity;
using Seriously.Framework;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// The game's side of the social network: whether the player is logged in, the events of
	/// logging in and out, permissions, and requests to the network's graph.
	/// </summary>
	public static class FacebookIntegration
	{
		/// <summary>
		/// Fired when the player has logged in; true when the player asked for it.
		/// </summary>
		public static event Action<bool> OnLoggedInToFacebook;

		public static event Action<AuthService.SocialIdentityProvider> OnLoggedOutFromSocialProvider;

		public static bool FBLoggedIn
		{
			get { return FB.IsLoggedIn; }
		}

		/// <summary>
		/// Asks the player for the permissions (publishing ones when isPublish); onDone gets true
		/// when they were granted.
		/// </summary>
		public static void AskForPermissions(List<string> permissions, bool isPublish, Action<bool> onDone)
		{
			FacebookDelegate<ILoginResult> onLogin = delegate (ILoginResult result)
			{
				if (onDone != null)
				{
					onDone(string.IsNullOrEmpty(result.Error));
				}
			};

			if (isPublish)
			{
				FB.LogInWithPublishPermissions(permissions, onLogin);
			}
			else
			{
				FB.LogInWithReadPermissions(permissions, onLogin);
			}
		}

		/// <summary>
		/// A request to the network's graph; formData is a WWWForm, a dictionary of fields, or null.
		/// </summary>
		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback, object formData)
		{
			WWWForm form = formData as WWWForm;
			if (form != null)
			{
				FB.API(query, method, callback, form);
			}
			else
			{
				FB.API(query, method, callback, formData as IDictionary<string, string>);
			}
		}
	}
}
