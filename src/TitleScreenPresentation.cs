using IoC;

/// <summary>
/// Shows the title screen on TITLE_SCREEN.
/// </summary>
public class TitleScreenPresentation : AbstractPresentation, IInitialize
{
	public TitleScreenPresentation()
	{
	}

	public void OnInject()
	{
		Messenger.AddListener(UIMessages.TITLE_SCREEN, DisplayScreen);
	}

	protected override void SetScreen()
	{
		analyticsScreen = UIMessages.TITLE_SCREEN;
		screen = screenModel.titleScreen;
	}
}
