using IoC;

/// <summary>
/// What the menu screens ask about new content: each button's "new" badge and the new-in-update
/// screen, all kept in permanent data per MenuScreenButtonTypes member.
/// </summary>
public class MenuScreenModel
{
	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	public MenuScreenModel(){}

	/// <summary>
	/// True until the button's content has been marked as seen in permanent data.
	/// </summary>
	public bool GetMenuButtonNewContent(MenuScreenButtonTypes button)
	{
		return permanentDataService.GetMenuButtonNewContent(button);
	}

	/// <summary>
	/// The new-in-update screen shows while its content is still new; interstitials wait until it
	/// has been seen.
	/// </summary>
	public bool DisplayNewInUpdate()
	{
		return GetMenuButtonNewContent(MenuScreenButtonTypes.NewInUpdateV190);
	}
}
