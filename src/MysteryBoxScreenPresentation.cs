/*
 * Drives the mystery box result screen: it pauses menu music on display, exposes the prize held in
 * MysteryBoxModel, and passes award, prize-list and close actions on as broadcasts. Closing loops
 * back through its own CLOSE_MYSTERY_BOX_SCREEN listener, which hides the screen and then
 * broadcasts CHECK_MYSTERY_BOX.
 */
using UnityEngine;
using IoC;

public class MysteryBoxScreenPresentation : AbstractPresentation, IInitialize
{
	[Inject]
	public MysteryBoxModel mysteryBoxModel { private get; set; }
    [Inject]
    public SceneModel sceneModel { private get; set; }

    #region Implementation of IInitialize
    public void OnInject ()
    {
        Messenger.AddListener("MYSTERY_BOX_SCREEN", DisplayScreen);
        Messenger.AddListener("CLOSE_MYSTERY_BOX_SCREEN", FinishUltimateMysteryBox);
        // Opening the prize list hides this screen, so ViewPrizes swaps one screen for the other.
        Messenger.AddListener("MYSTERY_BOX_PRIZES_SCREEN", HideScreen);
    }
    #endregion
    #region Overrides of AbstractPresentation
    protected override void SetScreen ()
    {
        analyticsScreen = "MYSTERY_BOX";
        screen = screenModel.mysteryBoxScreen;
    }

    protected override void DisplayScreen ()
    {
        Messenger.Broadcast("PAUSE_MENU_MUSIC");
        base.DisplayScreen();
    }

    #endregion

	private void FinishUltimateMysteryBox()
	{
		HideScreen();
	    Messenger.Broadcast("CHECK_MYSTERY_BOX");
	}

    public void ViewPrizes ()
    {
        Messenger.Broadcast ("MYSTERY_BOX_PRIZES_SCREEN");
    }

    public void AwardPrize ()
    {
        Messenger.Broadcast ("AWARD_MYSTERY_BOX_PRIZE");
        
    }

    public void CloseScreen ()
    {
        // Menu music is resumed only in the main menu scene; in other scenes it stays paused after
        // DisplayScreen stopped it.
        if (sceneModel.currentScene == GameScenes.MainMenu)
        {
            Messenger.Broadcast("PLAY_MENU_MUSIC");
        }
        Messenger.Broadcast ("CLOSE_MYSTERY_BOX_SCREEN");
    }

	public MysteryBoxPrize GetPrize ()
	{
		return mysteryBoxModel.mysteryBoxPrize;
	}

	/// <summary>
	/// Picks the prize field that matches the prize type and asks the model for its value, e.g. a
	/// premium prize reads prize.premium; any other type yields 0.
	/// </summary>
	public int GetPrizeAmount ()
	{
		MysteryBoxPrize prize = mysteryBoxModel.mysteryBoxPrize;
		MysteryBoxType type = prize.type;
		switch (type)
		{
			case MysteryBoxType.regular:
				return mysteryBoxModel.GetMysteryBoxTypeValue(prize.regular);
			case MysteryBoxType.premium:
				return mysteryBoxModel.GetMysteryBoxTypeValue(prize.premium);
			case MysteryBoxType.grandPrize:
				return mysteryBoxModel.GetMysteryBoxTypeValue(prize.grandPrize);
				default: 
				return 0;
		}
	}	
}
