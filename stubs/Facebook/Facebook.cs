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

	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public static class FB
	{
		class NotAvailable : IGraphResult, IShareResult
		{
			public string Error { get { return "not available"; } }
			public string RawResult { get { return string.Empty; } }
			public IDictionary<string, object> ResultDictionary { get { return new Dictionary<string, object>(); } }
		}

		public static void FeedShare(string toId = "", Uri link = null, string linkName = "", string linkCaption = "", string linkDescription = "", Uri picture = null, string mediaSource = "", FacebookDelegate<IShareResult> callback = null)
		{
			if (callback != null) { callback(new NotAvailable()); }
		}
	}
}
