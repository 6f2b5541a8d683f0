/*
 * Android share actions for the Amazon build, built on Prime31 plugins: Facebook dialogs, Twitter
 * posting and following, email composers, web views and the store page. Twitter actions that need
 * a login subscribe to TwitterManager's login events, show the login dialog if needed, and run the
 * action from the success callback, which first unsubscribes both handlers. The text to tweet is
 * stored in a field before login, because the callback cannot carry it.
 */
using Prime31;
using System.Collections.Generic;

public class AmazonShareServiceAndroid : AbstractShareService, IoC.IInitialize, IShareService
{
	private const string APP_URL = "http://www.amazon.com/gp/mas/dl/android?p=com.samplestudio.tikimonkeys";
	/// <summary>
	/// Message waiting to be tweeted; TwitterTweet or PostScoreToTwitter sets it before login, and
	/// PostStatusUpdate reads it, possibly after the login dialog returns.
	/// </summary>
	private string twitterMessage;

	[IoC.Inject]
	public IShowAlert showAlert { private get; set; }

	/// <summary>
	/// Twitter must be initialised with the consumer key and secret before any login or request
	/// below.
	/// </summary>
	public void OnInject()
	{
		TwitterAndroid.init(CONSUMER_KEY, CONSUMER_SECRET, "twitterplugin");
	}

	public void FacebookShareGame()
	{	
		string message = Localization.instance.Get("shareServiceShareGameFacebook");	
		string name = Localization.instance.Get("gameName");	
		
		Dictionary<string,object> options = new Dictionary<string, object>() 
		{
			{ "name", name },                                                                                  
			{ "picture", GAME_IMAGE },       
			{ "link", GAME_FACEBOOK_APP_CENTER },    
			{ "description", message },  
		};
		FacebookAndroid.showFacebookShareDialog( options );	
	}
	
	public void FacebookLikeGame()
	{
		UnityEngine.Application.OpenURL( GAME_FACEBOOK_URL );
	}
	
	public void FacebookLikeTeldeTix()
	{
		UnityEngine.Application.OpenURL( TELDETIX_FACEBOOK_URL );
	}
	
	public void TwitterTweet()
	{
		twitterMessage = Localization.instance.Get("shareServiceTwitterTweet");
		PostMessageToTwitter();
	}

	private void PostMessageToTwitter()
	{
		// The handlers are attached before the login dialog so the result cannot be missed; on
		// failure they are only detached.
		TwitterManager.loginSucceededEvent += PostStatusUpdate;
		TwitterManager.loginFailedEvent += RemovePostStatusListeners;
		if(!TwitterAndroid.isLoggedIn())
		{
			TwitterAndroid.showLoginDialog( false );
		}
		else
		{
			// When already logged in, the success handler runs directly, which also removes the
			// handlers just added.
			PostStatusUpdate(string.Empty);
		}
	}


	private void PostStatusUpdate(string str)
	{
		// Unsubscribing first keeps a later, unrelated login from posting this message again.
		RemovePostStatusListeners(str);
		TwitterAndroid.postStatusUpdate(twitterMessage);
		string title = Localization.instance.Get("postToTwitter");
		string[] options = { Localization.instance.Get("ok") };
		// The alert appears as soon as the post is requested; nothing here waits for Twitter's
		// reply.
		showAlert.Alert(title, title, options, null);
	}

	private void RemovePostStatusListeners(string str)
	{
		TwitterManager.loginSucceededEvent -= PostStatusUpdate;
		TwitterManager.loginFailedEvent -= RemovePostStatusListeners;
	}
	
	public void TwitterFollow()
	{
		TwitterManager.loginSucceededEvent += FollowTeldeTix;
		TwitterManager.loginFailedEvent += RemoveFollowTeldeTixListeners;
		if(!TwitterAndroid.isLoggedIn())
		{
			TwitterAndroid.showLoginDialog( false );
		}
		else
		{
			FollowTeldeTix(string.Empty);
		}
	}
	
	private void FollowTeldeTix(string str)
	{
		RemoveFollowTeldeTixListeners(str);
		Dictionary<string, string> dict = new Dictionary<string, string>();
		dict["screen_name"] = "SampleStudio";
		dict["follow"] = "true";
		TwitterAndroid.performRequest( "post", "1.1/friendships/create.json", dict );
	}

	private void RemoveFollowTeldeTixListeners(string str)
	{
		TwitterManager.loginSucceededEvent -= FollowTeldeTix;
		TwitterManager.loginFailedEvent -= RemoveFollowTeldeTixListeners;
	}
	 
	public void EmailFriends()
	{		
		string subject = Localization.instance.Get("shareServiceEmailSubject");
		string body = Localization.instance.Get("shareServiceEmailBody");
		EtceteraAndroid.showEmailComposer( string.Empty, subject, body, false );
	}
	
	public void RateApp()
	{
	}

	public void RateAppImmediately()
	{
		UnityEngine.Application.OpenURL( "amzn://apps/android?p=com.samplestudio.tikimonkeys" );
	}
	
	public void VisitWebsite()
	{
		EtceteraAndroid.showWebView( TELDETIX_WEBSITE );
	}
	
	public void HelpSupport()
	{
		EtceteraAndroid.showWebView( GAME_HELP_SUPPORT );
	}
	
	public void InviteFriends()
	{
		Dictionary<string,string> options = new Dictionary<string, string>() {{ "app_id", APP_ID }, { "message", Localization.instance.Get("shareServiceShareGameFacebook") }};
		FacebookAndroid.showDialog( "apprequests", options );
	}
	
	public void Feedback()
	{
		EtceteraAndroid.showEmailComposer(INFO_EMAIL, FEEDBACK_SUBJECT, string.Empty, false);
	}
	
	public void PostScoreToTwitter(int score)
	{
		string message = Localization.instance.Get("postScoreToTwitter");
		// The localized template's {0} is filled with the score, so a score of 1500 gives the
		// template text with 1500 in place of {0}.
		twitterMessage = string.Format(message, score.ToString());
		PostMessageToTwitter();
	}
    
    public void PostScoreToFacebookWall(int score)
	{
		Messenger.Broadcast("POST_SCORE_TO_FACEBOOK_WALL", score);
	}
}
