/*
 * Runs the free coins screen. It reads reward values and status from the free currency model,
 * grants the coins for each reward type once, and triggers the social or video action tied to that
 * type. The navigation buttons only broadcast the target screen's message. That same message hides
 * this screen through the listeners registered here.
 */
using IoC;

public class GetFreeCoinsScreenPresentation : AbstractPresentation,IInitialize {
	[Inject]
	public FreeCurrencyModel freeCoinsModel{private get; set;}
	[Inject]
	public CoinsModel coinsModel{private get;set;}
		
	public GetFreeCoinsScreenPresentation() {}
	
	public void OnInject() { Listeners(); }
	
	private void Listeners() {
		Messenger.AddListener("GET_FREE_COINS_SCREEN", DisplayScreen);
		Messenger.AddListener("ENCYCLOPEDIA_SCREEN",HideScreen);
		Messenger.AddListener("GET_COINS_SCREEN",HideScreen);
		Messenger.AddListener("MENU_SCREEN",HideScreen);
	}
	
	protected override void SetScreen(){
		analyticsScreen = "GET_FREE_COINS_SCREEN";
		screen = screenModel.getFreeCoinsScreen;
	}
	
	public void GetMoreCoins() { Messenger.Broadcast("GET_COINS_SCREEN"); }
	
	public void Menu() { Messenger.Broadcast("MENU_SCREEN"); }
	
	public void Encyclopedia() { Messenger.Broadcast("ENCYCLOPEDIA_SCREEN"); }
	
	public int GetFreeCoinValue(FreeCoinsTypes type) { return freeCoinsModel.GetFreeValue(type); }
	
	public bool GetFreeCoinsRewarded(FreeCoinsTypes type) { return freeCoinsModel.GetFreeCurrencyRewarded(type); }
	
	/// <summary>
	/// A type already marked rewarded does nothing. Every type except WatchVideo is marked and paid
	/// before its action message is broadcast, so the grant does not wait for the action to finish.
	/// WatchVideo is neither marked nor paid here; it only requests a video of the FREE_COINS type.
	/// </summary>
	public void RewardFreeCoins(FreeCoinsTypes type) {
		if(!freeCoinsModel.GetFreeCurrencyRewarded(type)){
			if(type != FreeCoinsTypes.WatchVideo){
				freeCoinsModel.SetFreeCurrencyRewarded(type);
				Reward(type);
			}
			
			switch(type){
				case FreeCoinsTypes.EmailFriends:
					Messenger.Broadcast("EMAIL_FRIENDS");
					break;
				case FreeCoinsTypes.LikeTeldeTixFacebook:
					Messenger.Broadcast("FACEBOOK_LIKE_TELDETIX");
					break;
				case FreeCoinsTypes.LikeGameFacebook:
					Messenger.Broadcast("FACEBOOK_LIKE_GAME");
					break;
				case FreeCoinsTypes.ShareGameFacebook:
					Messenger.Broadcast("FACEBOOK_SHARE_GAME");
					break;
				case FreeCoinsTypes.FollowTeldeTixTwitter:
					Messenger.Broadcast("TWITTER_FOLLOW");
					break;
				case FreeCoinsTypes.TweetTeldeTixTwitter:
					Messenger.Broadcast("TWITTER_TWEET");
					break;
				case FreeCoinsTypes.PlayWithYourFriendsFacebook:
					Messenger.Broadcast("LEADERBOARD_LOGIN");
					break;
				case FreeCoinsTypes.RateTheApp:
					Messenger.Broadcast("RATE_APP_IMMEDIATELY");
					break;
				case FreeCoinsTypes.WatchVideo:
					Messenger.Broadcast<VideoAdvertType>("WATCH_VIDEO",VideoAdvertType.FREE_COINS);
					break;
			}
		}
	}
	
	/// <summary>
	/// PlayWithYourFriendsFacebook is marked rewarded but adds no coins. Every other type passed in
	/// adds its free value from the model.
	/// </summary>
	private void Reward(FreeCoinsTypes type) {
		if(type != FreeCoinsTypes.PlayWithYourFriendsFacebook){
			int amount = freeCoinsModel.GetFreeValue(type);
			coinsModel.IncreaseUserCoinAmount(amount);
		}
	}
}
