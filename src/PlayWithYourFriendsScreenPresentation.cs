using IoC;

/// <summary>
/// Weekly prompt to sign in and play with friends for a ruby reward. DisplayPlayWithYourFriendsCommand
/// decides when it shows; the reward itself is paid on PLAY_WITH_FRIENDS_SUCCESS once the sign-in
/// has worked.
/// </summary>
public class PlayWithYourFriendsScreenPresentation : AbstractPresentation, IInitialize {

	[Inject]
	public FreeCurrencyModel freeCurrencyModel { private get; set; }

	public PlayWithYourFriendsScreenPresentation() {}

	public void OnInject() {
		Messenger.AddListener("PLAY_WITH_YOUR_FRIENDS", DisplayScreen);
	}

	protected override void SetScreen() {
		analyticsScreen = "PLAYER_WITH_YOUR_FRIENDS";
		screen = screenModel.playWithYourFriendsScreen;
	}

	/// <summary>
	/// The same amount ShareController pays when the sign-in succeeds.
	/// </summary>
	public int GetFreeCurrencyValue() {
		return freeCurrencyModel.GetFreeValue(FreeCoinsTypes.PlayWithYourFriendsFacebook);
	}

	public void Confirm() {
		Messenger.Broadcast("LEADERBOARD_LOGIN");
		HideScreen();
	}

	public void Later() {
		HideScreen();
	}
}
