/*
 * Applies server time for the weekly challenge. It stores the remaining milliseconds, starts a new
 * week when the server timestamp is far enough past the stored one, then announces that the time
 * is available.
 */
using UnityEngine;
using IoC;
using Backend.Shared.Model;

public class WeeklyChallengeUpdateTimestampCommand : Command.ICommand 
{
	public WeeklyChallengeUpdateTimestampCommand() 
	{
	}

	[Inject]
	public WeeklyChallengeModel weeklyChallengeModel { private get; set; }

	public WeeklyChallengeTimeRemaining weeklyChallengeTimeRemaining { private get; set; }

	public void Execute ()
	{
		weeklyChallengeModel.milSecondsRemaining = (int)weeklyChallengeTimeRemaining.milSecondsRemaining;

		string onlineTimestamp = weeklyChallengeTimeRemaining.timestamp;
		// Both timestamps are strings parsed with Convert.ToInt64, which throws on non-numeric
		// text; when the gap exceeds NEW_WEEK_TIME_DIFFERENCE, the token count resets to 0 and the
		// server timestamp is stored.
		long weeklyChallengeNewWeekTimestampConverterd = System.Convert.ToInt64 (onlineTimestamp);
		long weeklyChallengeCurrentWeekTimestampConverterd = System.Convert.ToInt64 (weeklyChallengeModel.timestamp);
		long timeDifferenceBetweenWeeks = weeklyChallengeNewWeekTimestampConverterd - weeklyChallengeCurrentWeekTimestampConverterd;

		if (timeDifferenceBetweenWeeks > weeklyChallengeModel.NEW_WEEK_TIME_DIFFERENCE)
		{
			weeklyChallengeModel.weeklyChallengeTokenCollected = 0;
			weeklyChallengeModel.timestamp = onlineTimestamp;
		}

		// Broadcast whether or not a new week started.
		Messenger.Broadcast (MessengerEvents.WEEKLY_CHALLENGE_REMAINING_TIME_RETURNED);
	}
}
