/// <summary>
/// String keys for area lifecycle events sent through the Messenger. They cover creating,
/// generating, positioning and finishing areas, coin and siege areas, daily challenge layouts and
/// kill tracking. Most values equal their constant's names, but a few differ, so any listener using
/// a literal string must match the value.
/// </summary>
public class AreaMessage
{
	public const string FIRST_AREA_CREATED = "FIRST_AREA_CREATED";
	/// <summary>
	/// TouchManager disables touch on this message, and DRAW_NEW_AREA turns it back on.
	/// </summary>
	public const string MOVE_TO_NEW_AREA = "MOVE_TO_NEW_AREA";
	public const string DRAW_NEW_AREA = "DRAW_NEW_AREA";
	public const string CLEAN_UP_AREA = "CLEAN_UP_AREA";

	public const string COIN_AREA = "COIN_AREA";
	public const string FILL_GRID_WITH_COINS = "FILL_GRID_WITH_COINS";
	public const string REMOVE_COINS_IN_CURRENT_AREA = "REMOVE_COINS_IN_CURRENT_AREA";

	public const string SIEGE_AREA = "SIEGE_AREA";
	public const string SIEGE_AREA_COMPLETE = "SIEGE_AREA_COMPLETE";

	public const string DAILY_CHALLENGE = "DAILY_CHALLENGE";
	public const string GENERATE_DAILY_CHALLENGE_AREA = "GENERATE_DAILY_CHALLENGE_AREA";
	/// <summary>
	/// The value carries a GENERATE_ prefix that the name lacks.
	/// </summary>
	public const string DAILY_CHALLENGE_AREA_LAYOUT = "GENERATE_DAILY_CHALLENGE_AREA_LAYOUT";
	
	public const string FINISH_INTRO_AREA = "FINISH_INTRO_AREA";
	public const string FINISH_WARP_AREA = "FINISH_WARP_AREA";
	public const string FINISH_COIN_AREA = "FINISH_COIN_AREA";
	public const string FINISH_TUTORIAL_AREA = "FINISH_TUTORIAL_AREA";
	
	public const string STORE_ALL_AREA_INFO = "STORE_ALL_AREA_INFO";
	
	/// <summary>
	/// ActorGeneratorMediator broadcasts this with an ActorLevelData payload.
	/// </summary>
	public const string STORE_AREA_ACTOR = "STORE_AREA_ACTOR";

	public const string STORE_ALL_AREAS_COMPLETE = "STORE_ALL_AREAS_COMPLETE";

	/// <summary>
	/// The value reads GENERATE_INTRO_AREA, not the constant's name.
	/// </summary>
	public const string START_INTRO_AREA = "GENERATE_INTRO_AREA";
	public const string GENERATE_NEW_AREA = "GENERATE_NEW_AREA";
	public const string GENERATE_COIN_AREA = "GENERATE_COIN_AREA";
	public const string GENERATE_WARP_AREA = "GENERATE_WARP_AREA";
	public const string POSITION_AREA = "POSITION_AREA";
	public const string CHECK_IF_AREA_COMPLETE = "CHECK_IF_AREA_COMPLETE";
	public const string END_AREA_MOVEMENT = "END_AREA_MOVEMENT";
	
	public const string REDUCE_SCORE_NEEDED_TO_END_AREA = "REDUCE_SCORE_NEEDED_TO_END_AREA";
	public const string AREA_KILLS_UPDATED = "AREA_KILLS_UPDATED";
	/// <summary>
	/// The value drops the REMOVE part of the name.
	/// </summary>
	public const string ADD_REMOVE_ENVIRONMENT_POWER_UP_BOMB = "ADD_ENVIRONMENT_POWER_UP_BOMB";
}
