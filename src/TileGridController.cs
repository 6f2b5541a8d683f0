/*
 * Relays tile-grid messages to TileGridModel, one handler per message, each passing its payload
 * through unchanged. The messages cover several ways of adding objects, marking positions in use,
 * removing one or all objects, and moving an object to a random position. The model does all the
 * grid work; this controller holds no state.
 */
using UnityEngine;
using Command;
using IoC;

public class TileGridController : IInitialize
{
	#region Injection
	
	[Inject]
	public TileGridModel model { private get; set; }
	
	#endregion

    #region Initialize
	
	public void OnInject()
	{
		Messenger.AddListener<GameObject>(MessageName.ADD_GAME_OBJECT_TO_TILE_GRID, AddGameObjetToTileGrid);
		Messenger.AddListener<GameObject>(MessageName.ADD_TO_RANDOM_POSITION, AddItemToRandomPosition);
        Messenger.AddListener<GameObject>(MessageName.ADD_GAME_OBJECT_TO_TILE_GRID_DESTROY_EXIT_SWITCH, AddItemToGridDestroyExitSwitch);
		Messenger.AddListener<GameObject>(MessageName.ADD_EXIT_SWITCH, AddExitSwitch);
        // The positions arrive as a Vector3 array and are handed to the model as-is.
        Messenger.AddListener<Vector3[]>(MessageName.SET_GRID_POSITIONS_IN_USE, SetGridPositionInUse);
		Messenger.AddListener<GameObject>(MessageName.REMOVE_GAME_OBJECT_FROM_TILE_GRID, RemoveGameObjetFromTileGrid);
		// Despite the message name, this handler calls the model's move-into-random-position
		// method.
		Messenger.AddListener<GameObject>(MessageName.REMOVE_FROM_PREVIOUS_POSITION_ADD_TO_NEW, RemoveFromPreviousPositionAddToNew);
        // The only message here without a payload; it empties the whole grid.
        Messenger.AddListener(MessageName.REMOVE_ALL_ITEM_FROM_GRID, RemoveAllItemsFromGrid);
	}
	#endregion
	
	#region Private Methods
	
	private void AddGameObjetToTileGrid(GameObject gameObject) 
    {
		model.AddItemToGrid(gameObject);
	}

	private void AddItemToRandomPosition(GameObject gameOject)
	{
		model.AddItemToRandomPosition(gameOject);
	}

    private void AddItemToGridDestroyExitSwitch(GameObject gameObject)
    {
        model.AddItemToGridDestroyExitSwitch(gameObject);
    }

	private void AddExitSwitch(GameObject gameObject)
	{
		model.AddExitSwitchToGrid(gameObject);
	}

	private void SetGridPositionInUse(Vector3[] positions)
	{
		model.SetGridPositionInUse(positions);
	}

	private void RemoveGameObjetFromTileGrid(GameObject gameObject)
	{
		model.RemoveItemFromGrid(gameObject);
	}

	private void RemoveFromPreviousPositionAddToNew(GameObject gameObject)
	{
		// The message's object is moved by the model to a random position.
		model.MoveObjetIntoRandomPosition(gameObject);
	}

    private void RemoveAllItemsFromGrid()
    {
        model.RemoveAllItemsFromGrid();
    }
	
	#endregion
}
