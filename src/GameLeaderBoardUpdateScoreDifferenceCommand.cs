/*
 * On each score update, works out how many points separate the player from
 * playerWithNextHighestScore. A positive gap, such as 1200 - 1000 = 200, is stored and announced.
 * A gap of zero or less asks GameLeaderBoardPlayerToDisplayCommand for a new target.
 */
using Command;
using IoC;
using UnityEngine;

public class GameLeaderBoardUpdateScoreDifferenceCommand : ICommand
{
    [Inject]
    public LeaderboardModel leaderboardModel { private get; set; }

    [Inject]
    public ScoreModel scoreModel { private get; set; }

    public void Execute()
    {
        if (leaderboardModel.leaderBoardData != null && !leaderboardModel.topOfLeaderBoard) 
        { 
            int differenceNeeded = leaderboardModel.playerWithNextHighestScore.score - scoreModel.score;
            if (differenceNeeded > 0)
            {
                leaderboardModel.playerScoreDifferenceWithNextHighestScore = differenceNeeded;
                Messenger.Broadcast("GAME_LEADERBOARD_SCORE_DIFFERENCE");
            }
            else
            {
                //player score caught up so find the next highest score
                Messenger.Broadcast("FIND_PLAYER_WITH_NEXT_HIGHEST_SCORE");
            }
        }
    }
}
