/*
 * Connects leaderboard messages to commands and to the injected leaderboard service once OnInject
 * runs. Score updates feed GameLeaderBoardUpdateScoreDifferenceCommand. Its
 * FIND_PLAYER_WITH_NEXT_HIGHEST_SCORE broadcast returns to the same
 * GameLeaderBoardPlayerToDisplayCommand instance that handles LEADERBOARD_LOADED, so the chase
 * target is recomputed once the player catches it. At game over, SetLeaderBoardsScoreCommand
 * raises ADD_LEADBOARD_SCORE for the service to save.
 */
using Command;
using IoC;

#region usings

#endregion     // usings

public class LeaderboardController : IInitialize
{
    /// <summary>
    /// Held in a field so the SCORE_UPDATE handler can run it; the handler does not pass the score
    /// argument on.
    /// </summary>
    Command.ICommand gameLeaderBoardUpdateScoreDifferenceCommand;

    #region IInitialize implementation
    [Inject]
    public ICommandFactory commandFactory { private get; set; }

    [Inject]
    public ILeaderBoardService leaderBoardService { private get; set; }

    public void OnInject()
    {
        BuildCommands();
    }
    #endregion

    private void BuildCommands()
    {
        ICommand loginCommand = commandFactory.Build<LoginToLeaderBoardCommand>();
        Messenger.AddListener("SCREENS_SET", loginCommand.Execute);

        ICommand setLeaderBoardsScoreCommand = commandFactory.Build<SetLeaderBoardsScoreCommand>();
        Messenger.AddListener("GAME_OVER_SCREEN", setLeaderBoardsScoreCommand.Execute);

        ICommand gameLeaderBoardPlayerToDisplayCommand = commandFactory.Build<GameLeaderBoardPlayerToDisplayCommand>();
        Messenger.AddListener("LEADERBOARD_LOADED", gameLeaderBoardPlayerToDisplayCommand.Execute);
        Messenger.AddListener("FIND_PLAYER_WITH_NEXT_HIGHEST_SCORE", gameLeaderBoardPlayerToDisplayCommand.Execute);

        gameLeaderBoardUpdateScoreDifferenceCommand = commandFactory.Build<GameLeaderBoardUpdateScoreDifferenceCommand>();
        Messenger.AddListener<int>("SCORE_UPDATE", GameLeaderBoardUpdateScoreDifference);

        // The service answers a load with LEADERBOARD_LOADED, DATA_NOT_LOADED or NOT_LOGGED_IN.
        Messenger.AddListener<bool>("GET_LEADERBOARD", leaderBoardService.LoadLeaderBoard);
        Messenger.AddListener("LEADERBOARD_LOGIN", LeaderBoardLogin);
        Messenger.AddListener<int>("ADD_LEADBOARD_SCORE", leaderBoardService.SaveScore);
        Messenger.AddListener<int>(LeaderBoardMessage.POST_SCORE_TO_FACEBOOK_WALL, leaderBoardService.PostScoreToWall);
    }

    private void LeaderBoardLogin()
    {
        // Handles LEADERBOARD_LOGIN with the same service load that GET_LEADERBOARD triggers,
        // always passing true as the flag.
        leaderBoardService.LoadLeaderBoard(true);
    }

    private void GameLeaderBoardUpdateScoreDifference(int score)
    {
        gameLeaderBoardUpdateScoreDifferenceCommand.Execute();
    }
}
