/*
 * Rewards a finished weekly challenge: it adds the model's completion reward to premium currency,
 * increments the weeks-completed count and logs an analytics event.
 */
using UnityEngine;
using IoC;

public class WeeklyChallengeCompleteCommand : Command.ICommand 
{
	public WeeklyChallengeCompleteCommand() 
	{
	}

	[Inject]
	public PremiumCurrencyModel premiumCurrencyModel { private get; set; }

	[Inject]
	public WeeklyChallengeModel weeklyChallengeModel { private get; set; }
	
    [Inject]
    public IAnalytics analytics { private get; set; }

	public void Execute ()
	{
		premiumCurrencyModel.IncreasePlayerPremiumCurrency (weeklyChallengeModel.COMPLETE_REWARD_VALUE);
        // This count is read again when the user account update is built.
        weeklyChallengeModel.weeklyChallengeWeeksCompleted ++;

        analytics.LogEvent("WEEKLY_CHALLENGE_COMPLETE");
	}
}
