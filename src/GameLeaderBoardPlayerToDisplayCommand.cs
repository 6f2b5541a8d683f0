/*
 * Picks the leaderboard entry the player should chase next. Execute finds the player's row by
 * userId, then walks upward from the row above it to the nearest entry whose score is not below
 * the current score. That entry becomes playerWithNextHighestScore and
 * PLAYER_WITH_NEXT_HIGHEST_SCORE is broadcast; if there is none, the player is marked top and the
 * in-game leaderboard is hidden.
 */
using Command;
using IoC;
using UnityEngine;

public class GameLeaderBoardPlayerToDisplayCommand : ICommand
{
    [Inject]
    public LeaderboardModel leaderboardModel { private get; set; }

    [Inject]
    public ScoreModel scoreModel { private get; set; }

	public void Execute()
	{
        if (leaderboardModel.leaderBoardData != null)
        {
            int playerPosition = 0;
            // When userId is absent, playerPosition ends at Count and the walk starts from the
            // last entry; an empty list leaves playerPosition at 0, which counts as top.
            for (playerPosition = 0; playerPosition < leaderboardModel.leaderBoardData.Count; playerPosition++)
            {
                LeaderBoardData leaderboardData = leaderboardModel.leaderBoardData[playerPosition];
                if (leaderboardData.id == leaderboardModel.userId)
                    break;
            }

            if (playerPosition != 0)
            {
                // Example: entries with scores 900, 500 and 300 sit above the player at index 3,
                // and the current score is 600; indices 2 and 1 are lower and skipped, and index 0
                // is returned.
                int playerWithPlayerPosition = PlayerWithHightScorePosition(playerPosition - 1);
                if (playerWithPlayerPosition == -1)
                {
                    TopOfLeaderBoard();
                }
                else
                {
                    leaderboardModel.playerWithNextHighestScore = leaderboardModel.leaderBoardData[playerWithPlayerPosition];
                    Messenger.Broadcast("PLAYER_WITH_NEXT_HIGHEST_SCORE");
                }
            }
            // player is the first on the leaderboard
            else
            {
                TopOfLeaderBoard();
            }
        } 
	}

    private void TopOfLeaderBoard()
    {
        leaderboardModel.topOfLeaderBoard = true;
        Messenger.Broadcast("HIDE_GAME_LEADERBOARD");
    }

    private int PlayerWithHightScorePosition(int currentPosition)
    {
        // The walk returns -1 once it passes index 0, meaning no listed entry is at or above the
        // current score.
        if (currentPosition >= 0)
        {
            LeaderBoardData leaderboardData = leaderboardModel.leaderBoardData[currentPosition];
            if (leaderboardData.score < scoreModel.score)
            {
                int nextPosition = currentPosition - 1;
                return PlayerWithHightScorePosition(nextPosition);
            }
            else
            {
                return currentPosition;
            }
        }
        else
        {
            return -1;
        }
    }
}
