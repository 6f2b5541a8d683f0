using IoC;
using Backend.Shared.Model;

public class StoreUserRankForWeekCommand : Command.ICommand
{
	[Inject]
	public ScoreModel scoreModel { private get; set; }

	[Inject]
	public WeeklyScoreBoardModel weeklyScoreBoardModel { private get; set; }

	public void Execute()
	{
		int rank = -1;
		
		// Without rank thresholds nothing is saved. The initial -1 never reaches SaveRank.
		if (weeklyScoreBoardModel.weeklyScoreBoardRanks != null) 
		{	
			// the current score is the current users score for the weeekly score
			rank = weeklyScoreBoardModel.GetRank(scoreModel.bestWeeklyScore);
			weeklyScoreBoardModel.SaveRank(rank);
		}
	}
}
