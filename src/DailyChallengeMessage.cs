/// <summary>
/// String keys for daily challenge events sent through the Messenger, covering collection,
/// completion, piece movement, tile shifts, day rollover and time checks. Each value equals its
/// constant's name.
/// </summary>
public class DailyChallengeMessage
{	
	public const string DAILY_CHALLENGE_COLLECTED = "DAILY_CHALLENGE_COLLECTED";
	public const string DAILY_CHALLENGE_COMPLETE = "DAILY_CHALLENGE_COMPLETE";
	public const string DAILY_CHALLENGE_PIECE_MOVED = "DAILY_CHALLENGE_PIECE_MOVED";
	public const string DAILY_CHALLEGE_ALL_PIECES_COLLECTED = "DAILY_CHALLEGE_ALL_PIECES_COLLECTED";
	public const string DAILY_CHALLENGE_MOVE_TILES_DOWN = "DAILY_CHALLENGE_MOVE_TILES_DOWN";
	public const string DAILY_CHALLENGE_NEW_DAY = "DAILY_CHALLENGE_NEW_DAY";
	public const string DAILY_CHALLENGE_CHECK_TIME_REMAINING = "DAILY_CHALLENGE_CHECK_TIME_REMAINING";
}
