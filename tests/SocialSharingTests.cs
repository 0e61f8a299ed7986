using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The social networks are not available here: a share ends as failed and changes nothing.
	/// </summary>
	public class SocialSharingTests : EngineTest
	{
		[Fact]
		public void ATwitterShareFailsAndUnblocksTheUI()
		{
			SocialShareData.SocialShareProperties share = new SocialShareData.SocialShareProperties { twitterMessage = new SocialShareData.Message { locId = "ID_SHARE" } };
			bool? success = null;

			SocialSharing.ShareOnTwitter(new SocialSharing.Message(share, null), result => success = result);

			Assert.False(success);
			Assert.False(UIBlocker.IsBlockingUI());
		}
	}
}
