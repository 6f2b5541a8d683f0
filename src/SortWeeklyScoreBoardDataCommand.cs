/*
 * Rebuilds the weekly leaderboard list from the model's scores and rank markers. Each score
 * becomes an entry, and the current user's entry takes the local best score and multiplier, or is
 * added if it is missing. Rank markers go in as entries whose score holds the rank value, and the
 * list is then ordered highest first. Nothing happens while scores is null.
 */
using IoC;
using System;
using Backend.Shared.Model;

public class SortWeeklyScoreBoardDataCommand : Command.ICommand
{
	[Inject]
	public WeeklyScoreBoardModel weeklyScoreBoardModel { private get; set; }

	[Inject]
	public UserAccountModel userAccountModel { private get; set; }

	[Inject]
	public ScoreModel scoreModel { private get; set; }

    [Inject]
    public LeaderboardModel leaderboardModel { private get; set; }

	public void Execute()
	{
		if (weeklyScoreBoardModel.scores != null)
		{
			bool userEntryFound = false;

			// Cleared first so repeated sorts do not pile up duplicate entries.
			weeklyScoreBoardModel.leaderBoard.Clear();
			for(int i = 0; i < weeklyScoreBoardModel.scores.Count; i++)
			{
				WeeklyScoreBoard weeklyData = weeklyScoreBoardModel.scores[i];

				WeeklyScoreBoardDataAndRanks weeklyScoreBoardDataAndRanks = new WeeklyScoreBoardDataAndRanks();
				weeklyScoreBoardDataAndRanks.id = weeklyData.id;
				weeklyScoreBoardDataAndRanks.userAccount = weeklyData.userAccount;
				weeklyScoreBoardDataAndRanks.score = weeklyData.score;
				weeklyScoreBoardDataAndRanks.country = weeklyData.country;
				weeklyScoreBoardDataAndRanks.multiplier = weeklyData.multiplier;
				weeklyScoreBoardDataAndRanks.rank = false;

				//Replace the stored data with the current device's data
				if (weeklyScoreBoardDataAndRanks.id == userAccountModel.id) 
				{
					// The local best overwrites the server value even when it is lower.
					weeklyScoreBoardDataAndRanks.score = scoreModel.bestWeeklyScore;
					weeklyScoreBoardDataAndRanks.multiplier = scoreModel.GetScoreMisisonMultiplier();
					userEntryFound = true;
				}

				weeklyScoreBoardModel.leaderBoard.Add(weeklyScoreBoardDataAndRanks);
			}

			// If there isnt a user detected add one
			if (!userEntryFound)
			{
				// Create a User Account
				UserAccount userAccount = new UserAccount();
				// Only id and name are filled in; other UserAccount fields keep their defaults.
				userAccount.id = userAccountModel.id;
                userAccount.name = leaderboardModel.myName;
				
				//Create a Weekly Scoreboard with DataAndRanks with user stastistics
				WeeklyScoreBoardDataAndRanks curentUserweeklyScoreBoardDataAndRanks = new WeeklyScoreBoardDataAndRanks();
				curentUserweeklyScoreBoardDataAndRanks.id = userAccountModel.id;
				curentUserweeklyScoreBoardDataAndRanks.score = scoreModel.bestWeeklyScore;
				curentUserweeklyScoreBoardDataAndRanks.userAccount = userAccount;
				curentUserweeklyScoreBoardDataAndRanks.multiplier = scoreModel.GetScoreMisisonMultiplier();
				curentUserweeklyScoreBoardDataAndRanks.rank = false;
				
				weeklyScoreBoardModel.leaderBoard.Add(curentUserweeklyScoreBoardDataAndRanks);
			}

			//Add Rank data
			for(int i = 0; i < weeklyScoreBoardModel.weeklyScoreBoardRanks.Count; i++)
			{
				WeeklyScoreBoardDataAndRanks weeklyScoreBoardDataAndRanks = new WeeklyScoreBoardDataAndRanks();
				weeklyScoreBoardDataAndRanks.id = weeklyScoreBoardModel.weeklyScoreBoardRanks[i].id;
				// A marker stores its rank in score so it sorts in among player scores; rank =
				// true marks it as a marker rather than a player. This loop expects
				// weeklyScoreBoardRanks to be non-null whenever scores is.
				weeklyScoreBoardDataAndRanks.score = weeklyScoreBoardModel.weeklyScoreBoardRanks[i].rank;
				weeklyScoreBoardDataAndRanks.rank = true;

				// Markers with id 10 are left out of the list.
				if (weeklyScoreBoardDataAndRanks.id != 10)
				{
					weeklyScoreBoardModel.leaderBoard.Add(weeklyScoreBoardDataAndRanks);
				}
			}

			//Sort highest to lowest
			weeklyScoreBoardModel.leaderBoard.Sort ((WeeklyScoreBoardDataAndRanks s1, WeeklyScoreBoardDataAndRanks s2) => s1.score.CompareTo (s2.score));
			// Sort is ascending by score, so Reverse puts the highest first; scores 300, 900, 500
			// end up as 900, 500, 300.
			weeklyScoreBoardModel.leaderBoard.Reverse ();
		}
	}
}
