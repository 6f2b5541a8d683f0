/*
 * Weekly score board data from the bulk init reply: the current week number, a list of id-and-rank
 * pairs and the score entries. It is broadcast as WEEKLY_SCORE_BOARD_DATA.
 */
using System.Collections.Generic;

namespace Backend.Shared.Model
{
	public class WeeklyScoreBoardDTO
	{
        public WeeklyScoreBoardDTO()
        {
        }

        public WeeklyScoreBoardDTO(int currentWeek, List<WeeklyScoreBoardRanks> weeklyScoreBoardRanks, List<WeeklyScoreBoard> scores)
        {
            this.currentWeek = currentWeek;
            this.weeklyScoreBoardRanks = weeklyScoreBoardRanks;
            this.scores = scores;
        }

		public int currentWeek { get; set;}

	    public List<WeeklyScoreBoardRanks> weeklyScoreBoardRanks { get; set;}

        public List<WeeklyScoreBoard> scores { get; set;}

	}
}
