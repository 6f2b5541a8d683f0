using Command;
using IoC;
using UnityEngine;


/// <summary>
/// Marks the game state as finished when END_GAME arrives.
/// </summary>
public class GameStateController : IInitialize {

    [Inject]
    public GameStateModel gameStateModel {private get; set;}

    public GameStateController () { }

    #region Initialize
    
    public void OnInject()
    {
		Messenger.AddListener(MessageName.END_GAME, EndGame);
	}
    #endregion
    
    #region Private Methods
    
	private void EndGame()
    {
		gameStateModel.state = GameState.Finished;
	}

    #endregion

}
