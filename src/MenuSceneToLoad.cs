/// <summary>
/// Scene choices for a menu load; GameScene is 0, so it is the default.
/// </summary>
public enum MenuSceneToLoad
{
	GameScene,
	MenuScene,
	TitleScene
}
