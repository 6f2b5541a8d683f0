/*
 * Keeps the game state and game-over reason in memory, while the sessions-since-update count lives
 * in the injected permanent data service.
 */
using UnityEngine;

public class GameStateModel
{
	public GameState state;
	
	[IoC.Inject]
	public IPermanentDataService permanentDataService{ private get; set; }
	
	public int gameSessionsSinceUpdate
	{
		get
		{
			return permanentDataService.gameSessionsSinceUpdate;
		}
		set
		{
			permanentDataService.gameSessionsSinceUpdate = value;
		}
	}
	
	public GameOverReason gameOverReason;
}
