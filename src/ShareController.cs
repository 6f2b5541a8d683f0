/*
 * Answers social, rating, support and score-sharing messages, mostly by writing a debug trace and
 * delegating to the injected share service. The play-with-friends success message is handled
 * locally instead: it credits premium currency and shows a reward popup. Only the Twitter score
 * post is also recorded in analytics.
 */
using Command;
using IoC;
using UnityEngine;

public class ShareController : IInitialize
{
    [Inject]
    public IShareService shareService { private get; set; }
    [Inject]
    public IAnalytics analytics { private get;  set; }
    [Inject]
    public FreeCurrencyModel freeCurrencyModel { private get; set; }
    [Inject]
    public PremiumCurrencyModel premiumCurrencyModel { private get; set; }

    #region Initialize
    public void OnInject()
    {
     
        // Each handler is registered once here. Only the three score-post messages below carry a
        // payload.
        Messenger.AddListener(MessageName.FACEBOOK_SHARE_GAME, FacebookShareGame);
        Messenger.AddListener(MessageName.FACEBOOK_LIKE_GAME, FacebookLikeGame);
        Messenger.AddListener(MessageName.FACEBOOK_LIKE_TELDETIX, FacebookLikeTeldeTix);
        Messenger.AddListener(MessageName.TWITTER_TWEET, TwitterTweet);
        Messenger.AddListener(MessageName.TWITTER_FOLLOW, TwitterFollow);
        Messenger.AddListener(MessageName.EMAIL_FRIENDS, EmailFriends);
        Messenger.AddListener(MessageName.RATE_APP, RateApp);
        Messenger.AddListener(MessageName.RATE_APP_IMMEDIATELY, RateAppImmediately);
        Messenger.AddListener(MessageName.VISIT_WEBSITE, VisitWebsite);
        Messenger.AddListener(MessageName.HELP_SUPPORT, HelpSupport);
        Messenger.AddListener(MessageName.PLAY_WITH_FRIENDS_SUCCESS, PlayWithFriendsSuccess);
        Messenger.AddListener(MessageName.INVITE_FRIENDS, InviteFriends);
        Messenger.AddListener(MessageName.FEEDBACK, Feedback);
        // These messages carry the score as an int, which is passed on to the share service
        // unchanged.
        Messenger.AddListener<int>(MessageName.POST_SCORE_TO_TWITTER, PostScoreToTwitter);
        Messenger.AddListener<int>(MessageName.SHARE_POST_SCORE_TO_FACEBOOK_WALL, PostScoreToFacebookWall);
        Messenger.AddListener<int>(MessageName.SHARE_TENCENT, PostScoreToTencent);
    }

    #endregion

    #region Private Methods

    private void FacebookShareGame()
    {
        // The Debug.Log calls only trace which action fired; the share service does the actual
        // work.
        Debug.Log("FacebookShareGame");
        shareService.FacebookShareGame();
    }

    private void FacebookLikeGame()
    {
        Debug.Log("FacebookLikeGame");
        shareService.FacebookLikeGame();
    }

    private void FacebookLikeTeldeTix()
    {
        Debug.Log("FacebookLikeTeldeTix");
        shareService.FacebookLikeTeldeTix();
    }

    private void TwitterTweet()
    {
        Debug.Log("TwitterTweet");
        shareService.TwitterTweet();
    }

    private void TwitterFollow()
    {
        Debug.Log("TwitterFollow");
        shareService.TwitterFollow();
    }

    private void EmailFriends()
    {
        Debug.Log("EmailFriends");
        shareService.EmailFriends();
    }

    private void RateApp()
    {
      
    }

    private void RateAppImmediately()
    {
        Debug.Log("Rate App Immediately");
        shareService.RateAppImmediately();
    }

    private void VisitWebsite()
    {
        Debug.Log("Visit Website");
        shareService.VisitWebsite();
    }

    private void HelpSupport()
    {
        Debug.Log("Help Support");
        shareService.HelpSupport();
    }

    private void PlayWithFriendsSuccess()
    {   
        Debug.Log("PlayWithFriendsSuccess");
        // Reads the reward for the PlayWithYourFriendsFacebook source and adds it to premium
        // currency. It then marks that source as rewarded and sends the same amount to
        // FREE_RUBY_POP_UP for display.
        int theCurrency = freeCurrencyModel.GetFreeValue(FreeCoinsTypes.PlayWithYourFriendsFacebook);
        premiumCurrencyModel.IncreasePlayerPremiumCurrency(theCurrency);
        freeCurrencyModel.SetFreeCurrencyRewarded(FreeCoinsTypes.PlayWithYourFriendsFacebook);
        Messenger.Broadcast<int>(MessageName.FREE_RUBY_POP_UP, theCurrency);
    }

    private void InviteFriends()
    {
        Debug.Log("InviteFriends");
        shareService.InviteFriends();
    }

    private void Feedback()
    {
        Debug.Log("Feedback");
        shareService.Feedback();
    }

    private void PostScoreToTwitter(int score)
    {
        Debug.Log("Post Score To Twitter");
        // The analytics event is logged before the service call, so it is recorded whatever the
        // service then does.
        analytics.LogEvent(AnalyticsTypes.TWITTER_SCORE_SHARE);
        shareService.PostScoreToTwitter (score);
    }

    private void PostScoreToFacebookWall(int score)
    {
        Debug.Log("Post Score To Facebook Wall");
        shareService.PostScoreToFacebookWall(score);
    }

    private void PostScoreToTencent(int score)
    {
        Debug.Log("Post Score To Tencent");
        shareService.PostScoreToFacebookWall(score);
    }

    #endregion
}
