/// <summary>
/// The scenes that Pirate Pursuit has
/// </summary>
public enum GameScenes
{
	/// <summary>
	/// Title is 0 and is the default.
	/// </summary>
	Title,
	MainMenu,
	MainMenuLoading,
	Game,
	GameLoading,
	Intro
}
