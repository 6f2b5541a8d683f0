/// <summary>
/// Social and app-store actions: sharing, liking, following and tweeting, emailing friends, rating
/// the app, opening the website, help, feedback, inviting friends and posting a score.
/// </summary>
public interface IShareService
{
	void FacebookShareGame();
    void FacebookLikeGame();
    void FacebookLikeTeldeTix();
	void TwitterTweet();
    void TwitterFollow();
	void EmailFriends();
	void RateApp();
	void RateAppImmediately ();
	void VisitWebsite();
	void HelpSupport();
	void InviteFriends();
	void Feedback();
	void PostScoreToTwitter(int score);
	void PostScoreToFacebookWall(int score);
}
