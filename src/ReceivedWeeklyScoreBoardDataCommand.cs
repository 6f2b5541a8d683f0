/*
 * Applies a downloaded weekly scoreboard. Execute records the DTO's week, starts a new local week
 * when the DTO's week is later, copies scores and ranks, then broadcasts SORT_WEEKLY_SCORE_BOARD.
 * The DTO must be set before Execute.
 */
using IoC;
using Backend.Shared.Model;

public class ReceivedWeeklyScoreBoardDataCommand : Command.ICommand
{
	[Inject]
	public ScoreModel scoreModel { private get; set; }

	[Inject]
	public WeeklyScoreBoardModel weeklyScoreBoardModel { private get; set; }

	public WeeklyScoreBoardDTO weeklyScoreBoardDTO { private get; set; }

	public void Execute()
	{
		weeklyScoreBoardModel.currentWeek = weeklyScoreBoardDTO.currentWeek; 
		ResetScoreBoard ();
		SetCurrentData ();
	}
	
	private void ResetScoreBoard()
	{
		// Only a strictly later week resets; for example, stored week 4 and DTO week 5 set the
		// best score to 0 and store week 5, while an equal week keeps the best score.
		if(weeklyScoreBoardDTO.currentWeek > scoreModel.weeklyScoreCurrentWeek)
		{
			scoreModel.weeklyScoreCurrentWeek = weeklyScoreBoardDTO.currentWeek;
			scoreModel.bestWeeklyScore = 0;

			if (weeklyScoreBoardModel.GetRankForPreviousWeek () != weeklyScoreBoardModel.NO_PREVIOUS_WEEK) 
			{
				weeklyScoreBoardModel.unclaimedPrize = true;
			}
			else
			{
				weeklyScoreBoardModel.unclaimedPrize = false;
			}
		}	
	}

	private void SetCurrentData()
	{
		weeklyScoreBoardModel.scores = weeklyScoreBoardDTO.scores;
		weeklyScoreBoardModel.weeklyScoreBoardRanks = weeklyScoreBoardDTO.weeklyScoreBoardRanks;
		Messenger.Broadcast (MessengerEvents.SORT_WEEKLY_SCORE_BOARD);
	}
}
