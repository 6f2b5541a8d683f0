public class WeeklyScoreBoardMessage
{
    public const string WEEKLY_SCORE_BOARD_DATA = "WEEKLY_SCORE_BOARD_DATA"; //List<Player> scoreBoardData
    public const string SORT_WEEKLY_SCORE_BOARD = "SORT_WEEKLY_SCORE_BOARD"; //int userID, int userRank
    public const string STORE_USER_RANK = "STORE_USER_RANK"; //int userRank
    /// <summary>
    /// The value is prefixed, which keeps it apart from other no-connection names.
    /// </summary>
    public const string NO_CONNECTION = "WEEKLY_SCORE_BOARD_NO_CONNECTION"; //no payload
}
