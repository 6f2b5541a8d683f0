/// <summary>
/// The possible states the game can be in.
/// </summary>
public enum GameState
{
	/// <summary>
	/// Intro is 0, so a default GameState reads as Intro.
	/// </summary>
	Intro,
	Running , 
	Paused ,
	Finished
}
