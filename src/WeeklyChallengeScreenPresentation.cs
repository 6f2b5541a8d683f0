using IoC;

/// <summary>
/// Weekly challenge screen, opened from the menu: this week's token hunt, the time left from the
/// server countdown, the ruby reward and the tokens won in past weeks.
/// </summary>
public class WeeklyChallengeScreenPresentation : AbstractPresentation, IInitialize {

	[Inject]
	public WeeklyChallengeModel weeklyChallengeModel { private get; set; }

	public WeeklyChallengeScreenPresentation() {}

	public void OnInject() {
		Messenger.AddListener("WEEKLY_CHALLENGE_SCREEN", DisplayScreen);
		Messenger.AddListener("MENU_SCREEN", HideScreen);
	}

	protected override void SetScreen() {
		analyticsScreen = "WEEKLY_CHALLENGE_SCREEN";
		screen = screenModel.weeklyChallengeScreen;
	}

	/// <summary>
	/// Reads "no connection" until the server has sent the countdown.
	/// </summary>
	public string GetReadableTimeRemaining() {
		return weeklyChallengeModel.GetReadableTimeRemaining();
	}

	/// <summary>
	/// The next challenge starts when this one ends, so it is the same countdown.
	/// </summary>
	public string GetNextChallenge() {
		return weeklyChallengeModel.GetReadableTimeRemaining();
	}

	public string GetRemainingTokens() {
		string text = Localization.instance.Get("weeklyChallengeMoreToFind");
		int tokensToFind = weeklyChallengeModel.MAX_TOKENS - weeklyChallengeModel.weeklyChallengeTokenCollected;
		return string.Format(text, tokensToFind);
	}

	public int GetRewardAmount() {
		return weeklyChallengeModel.COMPLETE_REWARD_VALUE;
	}

	public string GetTokenName() {
		return weeklyChallengeModel.GetTokenName();
	}

	public bool GetComplete() {
		return weeklyChallengeModel.CollectedAllTokens();
	}

	public int GetCollectedTokens() {
		return weeklyChallengeModel.weeklyChallengeTokenCollected;
	}

	public int GetMaxTokens() {
		return weeklyChallengeModel.MAX_TOKENS;
	}

	public int GetWeeksCompleted() {
		return weeklyChallengeModel.weeklyChallengeWeeksCompleted;
	}

	public int GetDifferentTypeOfTokens() {
		return weeklyChallengeModel.DIFFERNT_TYPES_OF_TOKENS;
	}

	public void BackButton() {
		Messenger.Broadcast("MENU_SCREEN");
	}
}
