/// <summary>
/// Base class for the share services, holding the constants they share: app ids, website and social
/// links, the help page, the image used in share dialogs, Twitter consumer credentials, and the
/// feedback address and subject. All members are protected, so only subclasses read these values,
/// and the protected constructor means the class is only created through a subclass.
/// </summary>
public abstract class AbstractShareService
{
	protected const string FB_APP_ID = "YOUR_FACEBOOK_APP_ID";
	protected const string APP_ID = "YOUR_APP_ID";
	protected const string TELDETIX_WEBSITE = "http://samplestudio.example";
	protected const string TELDETIX_FACEBOOK_URL = "https://facebook.com/SampleStudio";
	protected const string GAME_FACEBOOK_URL = "https://facebook.com/TikiMonkeys";
	protected const string GAME_FACEBOOK_APP_CENTER = "https://www.facebook.com/appcenter/tikimonkeys";
	protected const string TELDETIX_TWITTER_URL = "https://twitter.com/SampleStudio";
	protected const string TELDETIX_FACEBOOK_APP = "fb://profile/YOUR_STUDIO_PROFILE_ID";
	protected const string GAME_FACEBOOK_APP = "fb://profile/492848127464404";
	protected const string TELDETIX_TWITTER_APP = "twitter://user?screen_name=SampleStudio";
	protected const string GAME_HELP_SUPPORT = "https://help.samplestudio.example/hc/en-us/categories/200081008-Tiki-Monkeys";
	protected const string GAME_IMAGE = "http://samplestudio.example/tikimonkeys/fbShare.jpg"; 
	protected const string CONSUMER_KEY = "YOUR_TWITTER_CONSUMER_KEY";
	protected const string CONSUMER_SECRET = "YOUR_TWITTER_CONSUMER_SECRET";
	protected const string INFO_EMAIL = "info@samplestudio.example";
	protected const string FEEDBACK_SUBJECT = "Tiki Monkeys Feedback";
	
	protected AbstractShareService(){}
}
