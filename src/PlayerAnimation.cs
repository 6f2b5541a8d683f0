/// <summary>
/// Player animation states for the menu, the game and the finish, plus NoAnimation.
/// </summary>
public enum PlayerAnimation
{
	MenuIdle,
	CharacterSelect,
	GameShoot,
	GameRun,
	GameStart,
	GameSlash,
	GameMagic,
	FinishedRun,
	NoAnimation
}
