/// <summary>
/// Mission event names. The headings record each message's sender or receiver, and the values must
/// stay unique across all message classes.
/// </summary>
public class MissionMessages
{
    //Message from server manger
    public const string ADD_MISSION_DATA = "ADD_MISSION_DATA";

    //Message to mission data manager
    public const string MISSION_DATA_SET = "MISSION_DATA_SET";

    //Message to mission data manager
    public const string MISSION_GOAL_DATA_HAS_BEEN_SET = "MISSION_GOAL_DATA_HAS_BEEN_SET";

	//Message to mission goal check manager
	public const string MISSION_GOAL_PROGRESS_CHECKED = "MISSION_GOAL_PROGRESS_CHECKED";

	//Message to mission goal manager
	public const string MISSION_GOAL_COMPLETE = "MISSION_GOAL_COMPLETE";

    //Message to mission manager
    public const string MISSION_COMPLETE = "MISSION_COMPLETE";

    //Messages from game manger
    public const string MISSION_GOAL_DATA = "MISSION_GOAL_DATA";
}
