/// <summary>
/// Share actions for the Tencent build. Liking the game, inviting friends and both score posts
/// share through TencentPlugin.ShareToFriendsNotPlaying, with the localized email subject as the
/// title. Score posts first put the score into the postScoreToFacebookTitle template, so Twitter
/// and wall posts send identical text. Help and feedback both open the Android email composer to a
/// fixed support address and subject with an empty body. Facebook sharing, Tencent-page liking,
/// tweeting, following, emailing friends, rating and visiting the website do nothing.
/// </summary>
public class TencentShareService : AbstractShareService, IShareService
{
	private const string TENCNET_EMAIL = "support@publisher.example";
	private const string TENCNET_EMAIL_SUBJECT = "海盗猴";

	[IoC.Inject]
	public ITencentPlatform tencentPlatform { private get; set; }

	public void FacebookShareGame()
	{
	}
	
	public void FacebookLikeGame()
	{
		string subject = Localization.instance.Get("shareServiceEmailSubject");
		string body = Localization.instance.Get("shareServiceShareGameFacebook");
		TencentPlugin.ShareToFriendsNotPlaying(subject, body);
	}
	
	public void FacebookLikeTeldeTix()
	{
	}
	
	public void TwitterTweet()
	{
	}
	
	public void TwitterFollow()
	{
	}
	 
	public void EmailFriends()
	{
	}
	
	public void RateApp()
	{
	}
	
	public void RateAppImmediately()
	{
	}
	
	public void VisitWebsite()
	{
	}
	
	public void HelpSupport()
	{
		EtceteraAndroid.showEmailComposer(TENCNET_EMAIL, TENCNET_EMAIL_SUBJECT, string.Empty, false);
	}
	
	public void InviteFriends()
	{
		string subject = Localization.instance.Get("shareServiceEmailSubject");
		string body = Localization.instance.Get("shareServiceShareGameFacebook");
		TencentPlugin.ShareToFriendsNotPlaying(subject, body);
	}
	
	public void Feedback()
	{
		EtceteraAndroid.showEmailComposer(TENCNET_EMAIL, TENCNET_EMAIL_SUBJECT, string.Empty, false);
	}
	
	public void PostScoreToTwitter(int score)
	{
		string subject = Localization.instance.Get("shareServiceEmailSubject");
		string message = Localization.instance.Get("postScoreToFacebookTitle");
		string bodyString = string.Format(message, score.ToString());
		TencentPlugin.ShareToFriendsNotPlaying(subject, bodyString);
	}
    
    public void PostScoreToFacebookWall(int score)
	{
		string subject = Localization.instance.Get("shareServiceEmailSubject");
		string message = Localization.instance.Get("postScoreToFacebookTitle");
		string bodyString = string.Format(message, score.ToString());
		TencentPlugin.ShareToFriendsNotPlaying(subject, bodyString);
	}
}
