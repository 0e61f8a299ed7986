// Stand-in for the Twitter plug-in (its posting and its agent's events): nobody can sign in to the
// network here, so every post ends at once with a failed sign-in, and nothing reaches a network.
using System;

public static class TwitterSNSAgent
{
	public static event Action<string> OnUserFailedToLogIn;
	public static event Action OnImagePosted;
	public static event Action<string> OnFailedToPostImage;
	public static event Action OnMessagePosted;
	public static event Action<string> OnFailedToPostMessage;

	internal static void UserFailedToLogIn()
	{
		if (OnUserFailedToLogIn != null) { OnUserFailedToLogIn("not available"); }
	}
}

public class TwitterSNS
{
	static TwitterSNS instance;

	public static TwitterSNS Instance()
	{
		if (instance == null) { instance = new TwitterSNS(); }
		return instance;
	}

	public void PostImage(byte[] image, string message) { TwitterSNSAgent.UserFailedToLogIn(); }

	public void PostMessage(string message) { TwitterSNSAgent.UserFailedToLogIn(); }

	public void PostMessage(string message, string url) { TwitterSNSAgent.UserFailedToLogIn(); }
}
