// Stand-in for the older social sharing plug-in: the network is not available here, so a post to
// Twitter ends at once as failed, and nothing reaches a network.
public enum SocialResult
{
	Success,
	Failed,
}

public delegate void TwitterPostEventHandler(SocialResult result);

public static class EasySocial
{
	public static event TwitterPostEventHandler twitterPostEvent;

	public static void PostToTwitter(string message, string imagePath, string url)
	{
		if (twitterPostEvent != null) { twitterPostEvent(SocialResult.Failed); }
	}
}
