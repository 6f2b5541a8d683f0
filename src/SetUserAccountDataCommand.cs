/*
 * Gathers the player's profile from several injected models into a UserAccount and broadcasts it
 * as BACKEND_UPDATE_USER_ACCOUNT. Nothing is sent while the stored password is null or empty. The
 * command only reads the models and changes none of them.
 */
using UnityEngine;
using Backend;
using Backend.Shared.Model;
using IoC;

public class SetUserAccountDataCommand : Command.ICommand 
{
	public SetUserAccountDataCommand()
	{
	}

	[Inject]
	public IBackend backend { private get; set; }

	[Inject]
	public UserAccountModel userAccountModel { private get; set; }

	[Inject]
	public PlayerModel playerModel { private get; set; }

	[Inject]
	public ScoreModel scoreModel { private get; set; }

	[Inject]
	public PremiumCurrencyModel premiumCurrencyModel { private get; set; }

	[Inject]
	public CoinsModel coinsModel { private get; set; }

	[Inject]
	public LeaderboardModel leaderboardModel { private get; set; }

	[Inject]
	public WeeklyScoreBoardModel weeklyScoreBoardModel { private get; set; }

    [Inject]
    public WeeklyChallengeModel weeklyChallengeModel { private get; set; }

    [Inject]
    public SettingsModel settingsModel { private get; set; }

	public void Execute ()
	{
		string password = userAccountModel.password;
		// An empty password counts the same as none, so no update goes out before the account has
		// credentials.
		if (!string.IsNullOrEmpty(password))
		{
            // Each equipped item contributes its profileResource string rather than the item
            // itself.
            string character = playerModel.playerCharacter.profileResource;
            string cutlass = playerModel.playerCutlass.profileResource;
            string projectile = playerModel.playerProjectile.profileResource;
            string gun = playerModel.playerGun.profileResource;
			int bestMultiplier = scoreModel.GetScoreMisisonMultiplier ();
            // Rank for the previous week, as the weekly scoreboard model reports it.
            int rank = weeklyScoreBoardModel.GetRankForPreviousWeek();
            int totalTrophyCount = weeklyScoreBoardModel.GetTotalTrophyCount();
            int coins = coinsModel.playerCoins;
            int premiumCurrency = premiumCurrencyModel.playerPremiumCurrency;
            int weeklyChallengesCompleted = weeklyChallengeModel.weeklyChallengeWeeksCompleted;
            string language = settingsModel.language.ToString ();

            // Arguments are positional and must follow the UserAccount constructor's order; the
            // sixth is passed as null, and version and platform come from BuildVersion.
            UserAccount userAccount = new UserAccount(userAccountModel.id, password, leaderboardModel.myName, character, cutlass, null, bestMultiplier, gun, projectile, rank, totalTrophyCount, coins, premiumCurrency, weeklyChallengesCompleted, BuildVersion.VERSION_NUMBER, BuildVersion.GetPlatformString(), language);
			Messenger.Broadcast<UserAccount>(MessengerEvents.BACKEND_UPDATE_USER_ACCOUNT, userAccount);
		}
	}
}
