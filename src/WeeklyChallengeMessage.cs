/// <summary>
/// The values add a WEEKLY_CHALLENGE_ prefix that the constant names omit. This keeps short names
/// such as COMPLETE from colliding with other classes.
/// </summary>
public class WeeklyChallengeMessage
{
    //From 
    public const string REMAINING_TIME_RETURNED = "WEEKLY_CHALLENGE_REMAINING_TIME_RETURNED";    //DateTime dateTime

    //To
    public const string UPDATE_WEEKLY_CHALLEGE_TIMESTAMP = "WEEKLY_CHALLENGE_UPDATE_WEEKLY_CHALLEGE_TIMESTAMP";  //No payload

    //From
    public const string TOKEN_COLLECTED = "WEEKLY_CHALLENGE_TOKEN_COLLECTED";       //int tokens

    //From
    public const string COMPLETE = "WEEKLY_CHALLENGE_COMPLETE";       //No Payload
}
