/*
 * Wires the daily challenge commands to Messenger after injection. The clock command raises
 * DAILY_CHALLENGE_NEW_DAY, which opens a challenge and updates the streak. Collecting every map
 * piece clears the challenge flag, and the next new day reads that flag to extend the streak.
 * Placing all pieces correctly leads to DAILY_CHALLENGE_COMPLETE and its reward.
 */
using UnityEngine;

public class DailyChallengeController : IoC.IInitialize {
	
	private DailyChallengePieceMovedCommand dailyChallengePieceMovedCommand;

	public DailyChallengeController ()
	{
	}
	
	[IoC.Inject]
	public Command.ICommandFactory commandFactory{private get; set;}
	
	public void OnInject()
	{
		BuildCommands();
	}
	
	public void BuildCommands()
	{	
		Command.ICommand dailyChallengeCollectedCommand = commandFactory.Build<DailyChallengeCollectedCommand>();
		Messenger.AddListener("DAILY_CHALLENGE_COLLECTED", dailyChallengeCollectedCommand.Execute);
		
		Command.ICommand dailyChallengeCompleteCommand = commandFactory.Build<DailyChallengeCompleteCommand>();
		Messenger.AddListener("DAILY_CHALLENGE_COMPLETE", dailyChallengeCompleteCommand.Execute);
		
		
		// Kept as a field because the moved piece is set on it before each Execute.
		dailyChallengePieceMovedCommand = commandFactory.Build<DailyChallengePieceMovedCommand>();;
		Messenger.AddListener<DailyChallengePiece>("DAILY_CHALLENGE_PIECE_MOVED", DailyChallengePieceMoved);
		
		Command.ICommand dailyChallengeAllMapPiecesCollected = commandFactory.Build<DailyChallengeAllMapPiecesCollected>();
		Messenger.AddListener("DAILY_CHALLEGE_ALL_PIECES_COLLECTED", dailyChallengeAllMapPiecesCollected.Execute);
		
		Command.ICommand dailyChallengeNewDay = commandFactory.Build<DailyChallengeNewDay>();
		Messenger.AddListener("DAILY_CHALLENGE_NEW_DAY", dailyChallengeNewDay.Execute);
		
		
		Command.ICommand dailyChallengeFingerPointerCommand = commandFactory.Build<DailyChallengeFingerPointerCommand>();
		Messenger.AddListener("END_AREA_MOVEMENT", dailyChallengeFingerPointerCommand.Execute);
		
		Command.ICommand dailyChallengeClockCommand = commandFactory.Build<DailyChallengeClockCommand>();
		Messenger.AddListener("APPLICATION_PAUSE_RESUME", dailyChallengeClockCommand.Execute);
		Messenger.AddListener("DAILY_CHALLENGE_CHECK_TIME_REMAINING", dailyChallengeClockCommand.Execute);
		
		// Runs once immediately, so the day check also happens at startup, before either time
		// message arrives.
		dailyChallengeClockCommand.Execute();
	}
	
	private void DailyChallengePieceMoved(DailyChallengePiece dailyChallengePiece)
	{
		dailyChallengePieceMovedCommand.dailyChallengePiece = dailyChallengePiece;
		dailyChallengePieceMovedCommand.Execute();
	}
}
