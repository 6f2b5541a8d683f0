/// <summary>
/// Ways a player can be granted free coins, including a debug grant, rating the app and watching a
/// video.
/// </summary>
public enum FreeCoinsTypes{
	LikeTeldeTixFacebook,
	LikeGameFacebook,
	ShareGameFacebook,
	FollowTeldeTixTwitter,
	TweetTeldeTixTwitter,
	EmailFriends,
	PlayWithYourFriendsFacebook,
	DebugExtraCoins,
	RateTheApp,
	WatchVideo
	
}
