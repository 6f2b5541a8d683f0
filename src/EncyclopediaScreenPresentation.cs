/*
 * Shows the encyclopedia over whatever screen was current and, on back, reactivates that screen,
 * except that a goals screen is swapped for the menu. It does not derive from
 * AbstractPresentation, so it logs analytics and toggles the screen object itself.
 */
using IoC;
using UnityEngine;

public class EncyclopediaScreenPresentation : IInitialize {

	[Inject]
	public ScreenModel model{ private get; set;}
	
	[Inject]
	public IAnalytics analytics{ private get; set; }

	GameObject previousScreen;

	public EncyclopediaScreenPresentation(){}

	public void OnInject(){
		Messenger.AddListener ("ENCYCLOPEDIA_SCREEN", DisplayScreeen);
		Messenger.AddListener ("GAMESCREEN_PAUSE", HideScreen);
		Messenger.AddListener ("UPGRADES_SCREEN", HideScreen);
		Messenger.AddListener ("MENU_SCREEN", HideScreen);
		Messenger.AddListener ("GET_COINS_SCREEN", HideScreen);
	}

	public void BackButton(){
		if (previousScreen == model.goalsScreen){
			previousScreen = model.menuScreen;
		}
		model.SetCurrentScreenActive (previousScreen);
		HideScreen ();
	}

	void DisplayScreeen(){
		analytics.LogEvent ("ENCYCLOPEDIA_SCREEN");
		// Captured before switching so BackButton can return to it.
		previousScreen = model.currentScreen;
		model.SetCurrentScreenActive (model.encyclopediaScreen);
	}

	void HideScreen(){
		model.encyclopediaScreen.SetActive (false);
	}

}
