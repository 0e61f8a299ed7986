// Stand-in for the maker's shared framework: the server's clock. No server is reached, so the best
// time known is this machine's.
using System;

namespace Seriously.Framework
{
	public static class ServerTime
	{
		public static DateTime GetBestUtc() { return DateTime.UtcNow; }
		public static DateTime GetBestLocalTime() { return DateTime.Now; }
	}
}
