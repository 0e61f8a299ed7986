// Stand-in for the social network's plug-in (Facebook.Unity): the network is not available here,
// so every request answers at once with an error and nothing reaches a network.
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
	public enum HttpMethod { GET, POST, DELETE }

	public interface IResult
	{
		string Error { get; }
		string RawResult { get; }
		IDictionary<string, object> ResultDictionary { get; }
	}

	public interface IGraphResult : IResult { }

	public interface IShareResult : IResult { }

	public interface ILoginResult : IResult { }

	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public static class FB
	{
		class NotAvailable : IGraphResult, IShareResult, ILoginResult
		{
			public string Error { get { return "not available"; } }
			public string RawResult { get { return string.Empty; } }
			public IDictionary<string, object> ResultDictionary { get { return new Dictionary<string, object>(); } }
		}

		/// <summary>
		/// Nobody is logged in.
		/// </summary>
		public static bool IsLoggedIn { get { return false; } }

		public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
		{
			if (callback != null) { callback(new NotAvailable()); }
		}

		public static void LogInWithPublishPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
		{
			if (callback != null) { callback(new NotAvailable()); }
		}

		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
		{
			if (callback != null) { callback(new NotAvailable()); }
		}

		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback, UnityEngine.WWWForm formData)
		{
			if (callback != null) { callback(new NotAvailable()); }
		}

		public static void FeedShare(string toId = "", Uri link = null, string linkName = "", string linkCaption = "", string linkDescription = "", Uri picture = null, string mediaSource = "", FacebookDelegate<IShareResult> callback = null)
		{
			if (callback != null) { callback(new NotAvailable()); }
		}
	}

	/// <summary>
	/// The logged-in player's access token: none, as nobody is logged in.
	/// </summary>
	public class AccessToken
	{
		public string TokenString { get; private set; }

		public static AccessToken CurrentAccessToken { get { return null; } }
	}
}
