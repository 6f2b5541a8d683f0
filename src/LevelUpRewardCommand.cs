/*
 * Handles CHECK_LEVEL_UP_REWARD. When the mission model holds completed sets, the first one is
 * paid out, shown on the level up screen and removed, so each call uses up one set. When none
 * remain, the game over screen is requested instead.
 */
using Command;
using IoC;
using UnityEngine;


public class LevelUpRewardCommand : ICommand
{
    [Inject]
    public MissionModel missionModel { private get; set; }

    [Inject]
    public CoinsModel coinsModel { private get; set; }

    [Inject]
    public PremiumCurrencyModel premiumCurrencyModel { private get; set; }
    
	public void Execute()
	{
        if (missionModel.GetCompletedMissions().Count > 0)
        {
            MissionSetComplete completedMissionSet = missionModel.GetCompletedMissions()[0];
            RewardPlayer(completedMissionSet.reward);
            Messenger.Broadcast<MissionSetComplete>("LEVEL_UP_SCREEN", completedMissionSet);
            missionModel.RemoveCompletedMissionSet(completedMissionSet);
        }
        else
        {
            Messenger.Broadcast("GAME_OVER_SCREEN");
        }
	}

    private void RewardPlayer(MissionReward reward)
    {
        int rewardValue = missionModel.GetRewardValue(reward);
        // Only Coins250 and Ruby1 credit anything, and any other reward value passes through with
        // nothing paid. The amount comes from GetRewardValue, not from the enum name.
        switch (reward)
        {
            case MissionReward.Coins250:
                coinsModel.IncreaseUserCoinAmount(rewardValue);
                break;

            case MissionReward.Ruby1:
                premiumCurrencyModel.IncreasePlayerPremiumCurrency(rewardValue);
                break;
        }
    }
}
