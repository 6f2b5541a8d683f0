using Command;
using IoC;
using UnityEngine;


/// <summary>
/// Keeps the game state: paused, with time stopped, from a pause or a hit until the countdown
/// resumes the game; finished when END_GAME arrives. Time runs again once the run is over or the
/// scene is left.
/// </summary>
public class GameStateController : IInitialize {

    [Inject]
    public GameStateModel gameStateModel {private get; set;}

    public GameStateController () { }

    #region Initialize
    
    public void OnInject()
    {
		Messenger.AddListener(MessageName.END_GAME, EndGame);
		Messenger.AddListener(Messages.PAUSE_GAME, PauseGame);
		Messenger.AddListener<GameOverReason>(Messages.GAME_OVER_HIT, GameOverHit);
		Messenger.AddListener(Messages.RESUME_GAME, ResumeGame);
		Messenger.AddListener(Messages.SCENE_CHANGE, RunTime);
	}
    #endregion
    
    #region Private Methods
    
	private void EndGame()
    {
		gameStateModel.state = GameState.Finished;
		RunTime();
	}

	private void PauseGame()
	{
		gameStateModel.state = GameState.Paused;
		Time.timeScale = 0;
	}

	/// <summary>
	/// As the continue screen does, a hit once the run is finished is ignored.
	/// </summary>
	private void GameOverHit(GameOverReason reason)
	{
		if(gameStateModel.state != GameState.Finished)
		{
			PauseGame();
		}
	}

	private void ResumeGame()
	{
		gameStateModel.state = GameState.Running;
		RunTime();
	}

	private void RunTime()
	{
		Time.timeScale = 1;
	}

    #endregion

}
