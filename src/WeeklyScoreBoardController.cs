/*
 * Sets up the weekly scoreboard flow after injection. Game over submits a score, and that
 * submission triggers rank storage. Incoming scoreboard data goes through
 * ReceivedWeeklyScoreBoardData, which sets the DTO on a reused command. That command broadcasts
 * the sort message, which the sort command registered here handles. All four commands are built
 * once and reused.
 */
using System.Security.Cryptography;
using UnityEngine;
using IoC;
using Backend.Shared.Model;

public class WeeklyScoreBoardController : IInitialize
{
	private ReceivedWeeklyScoreBoardDataCommand receivedWeeklyScoreBoardDataCommand;

	public WeeklyScoreBoardController()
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
		Command.ICommand setWeeklyScoreBoardScoreCommand = commandFactory.Build<SetWeeklyScoreBoardScoreCommand>();
		Messenger.AddListener(MessengerEvents.GAME_OVER_SCREEN, setWeeklyScoreBoardScoreCommand.Execute);

		Command.ICommand storeUserRankForWeekCommand = commandFactory.Build<StoreUserRankForWeekCommand>();
		Messenger.AddListener(MessengerEvents.STORE_USER_RANK, storeUserRankForWeekCommand.Execute);

		// Held in a field so each incoming DTO can be assigned before Execute.
		receivedWeeklyScoreBoardDataCommand = commandFactory.Build<ReceivedWeeklyScoreBoardDataCommand>();
		Messenger.AddListener <WeeklyScoreBoardDTO> (MessengerEvents.WEEKLY_SCORE_BOARD_DATA, ReceivedWeeklyScoreBoardData);

		Command.ICommand sortWeeklyScoreBoardData = commandFactory.Build<SortWeeklyScoreBoardDataCommand>();
		Messenger.AddListener(MessengerEvents.SORT_WEEKLY_SCORE_BOARD, sortWeeklyScoreBoardData.Execute);
	}

	private void ReceivedWeeklyScoreBoardData(WeeklyScoreBoardDTO weeklyScoreBoardDTO)
	{
		receivedWeeklyScoreBoardDataCommand.weeklyScoreBoardDTO = weeklyScoreBoardDTO;
		receivedWeeklyScoreBoardDataCommand.Execute ();
	}
}
