/// <summary>
/// Names the string messages the UI sends for social and outreach actions: sharing, likes, tweets
/// and follows, email, app rating, the website, support, invites, feedback and score posts.
/// </summary>
public class ShareMessage
{
    //Messages from the UI
    public const string FACEBOOK_SHARE_GAME = "FACEBOOK_SHARE_GAME";
    public const string FACEBOOK_LIKE_GAME = "FACEBOOK_LIKE_GAME";
    public const string FACEBOOK_LIKE_TELDETIX = "FACEBOOK_LIKE_TELDETIX";
    public const string TWITTER_TWEET = "TWITTER_TWEET";
    public const string TWITTER_FOLLOW = "TWITTER_FOLLOW";
    public const string EMAIL_FRIENDS = "EMAIL_FRIENDS";
    public const string RATE_APP = "RATE_APP";
    public const string RATE_APP_IMMEDIATELY = "RATE_APP_IMMEDIATELY";
    /// <summary>
    /// Its string is NEVR_RATE_APP, not the constant's name, so any match on text must use that
    /// value.
    /// </summary>
    public const string RATE_APP_COMPLETE = "NEVR_RATE_APP";
    public const string VISIT_WEBSITE = "VISIT_WEBSITE";
    public const string HELP_SUPPORT = "HELP_SUPPORT";
    public const string PLAY_WITH_FRIENDS_SUCCESS = "PLAY_WITH_FRIENDS_SUCCESS";
    public const string INVITE_FRIENDS = "INVITE_FRIENDS";
    public const string FEEDBACK = "FEEDBACK";
    public const string POST_SCORE_TO_TWITTER = "POST_SCORE_TO_TWITTER";
    /// <summary>
    /// The SHARE_ prefix makes this a different string from
    /// LeaderBoardMessage.POST_SCORE_TO_FACEBOOK_WALL, so the two are distinct messages.
    /// </summary>
    public const string SHARE_POST_SCORE_TO_FACEBOOK_WALL = "SHARE_POST_SCORE_TO_FACEBOOK_WALL";

	public const string SHARE_TENCENT = "SHARE_TENCENT";
}
