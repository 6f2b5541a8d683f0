/// <summary>
/// Whether mission data is added at start-up or when the mission changes.
/// </summary>
public enum MissionDataChange {
	START_UP_ADD_DATA,
	CHANGE_MISSION_ADD_DATA
}
