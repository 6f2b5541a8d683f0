/// <summary>
/// Tile grid event names. The payload comments list arguments in order: the GameObject first, then
/// the Vector3 coordinates where they are given. Entries marked "No Payload" carry no arguments.
/// </summary>
public class TileGridMessage
{
    //Messages to TileGrid

    public const string ADD_GAME_OBJECT_TO_TILE_GRID = "ADD_GAME_OBJECT_TO_TILE_GRID";		//Payload GameObject, Vector3 coordinates
    public const string ADD_TO_RANDOM_POSITION = "ADD_TO_RANDOM_POSITION";					//Payload GameObject
    public const string ADD_GAME_OBJECT_TO_TILE_GRID_DESTROY_EXIT_SWITCH = "ADD_GAME_OBJECT_TO_TILE_GRID_DESTROY_EXIT_SWITCH";		//Payload GameObject, Vector3 coordinates
    public const string ADD_EXIT_SWITCH = "ADD_EXIT_SWITCH";																		//Payload GameObject, Vector3 coordinates
    public const string REMOVE_GAME_OBJECT_FROM_TILE_GRID = "REMOVE_GAME_OBJECT_FROM_TILE_GRID";    //Payload GameObject
    public const string REMOVE_FROM_PREVIOUS_POSITION_ADD_TO_NEW = "REMOVE_FROM_PREVIOUS_POSITION_ADD_TO_NEW";  //Payload GameObject, Vector3 coordinates
    public const string REMOVE_ALL_ITEM_FROM_GRID = "REMOVE_ALL_ITEM_FROM_GRID";  //No Payload
    public const string SET_GRID_POSITIONS_IN_USE = "SET_GRID_POSITIONS_IN_USE";  //No Payload

}
