/*
 * Connects weekly challenge messages to commands after injection. The timestamp message carries
 * data, so it goes through UpdateTimeStamp, which sets the payload on a reused command and
 * executes it. Token-collected and complete messages call their commands' Execute directly. A
 * collected token can broadcast WEEKLY_CHALLENGE_COMPLETE, which chains into the completion
 * command.
 */
using UnityEngine;
using IoC;
using Backend.Shared.Model;

public class WeeklyChallengeController : IInitialize
{
	private WeeklyChallengeUpdateTimestampCommand weeklyChallengeUpdateTimestampCommand;

	public WeeklyChallengeController()
	{
	}

	[Inject]
	public Command.ICommandFactory commandFactory { private get; set; }

	public void OnInject()
	{
		BuildCommands();
	}
	
	private void BuildCommands()
	{
		// Kept in a field because the handler must set the payload before each Execute.
		weeklyChallengeUpdateTimestampCommand = commandFactory.Build<WeeklyChallengeUpdateTimestampCommand>();
		Messenger.AddListener<WeeklyChallengeTimeRemaining>(MessengerEvents.WEEKLY_CHALLENGE_UPDATE_WEEKLY_CHALLEGE_TIMESTAMP, UpdateTimeStamp);

		Command.ICommand weeklyChallengeTokenCollectedCommand = commandFactory.Build<WeeklyChallengeTokenCollectedCommand>();
		Messenger.AddListener(MessengerEvents.WEEKLY_CHALLENGE_TOKEN_COLLECTED, weeklyChallengeTokenCollectedCommand.Execute);

		Command.ICommand weeklyChallengeCompleteCommand = commandFactory.Build<WeeklyChallengeCompleteCommand>();
		Messenger.AddListener(MessengerEvents.WEEKLY_CHALLENGE_COMPLETE, weeklyChallengeCompleteCommand.Execute);
	}

	private void UpdateTimeStamp(WeeklyChallengeTimeRemaining timeRemaining)
	{
		weeklyChallengeUpdateTimestampCommand.weeklyChallengeTimeRemaining = timeRemaining;
		weeklyChallengeUpdateTimestampCommand.Execute ();
	}
}
