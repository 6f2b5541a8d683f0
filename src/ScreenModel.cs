/*
 * Holds references to the UI screen objects and tracks which one is current and which came before
 * it. SetCurrentScreenActive updates both and broadcasts SET_CURRENT_SCREEN.
 */
using UnityEngine;

public class ScreenModel 
{
	/// <summary>
	/// These are plain public fields; this class never assigns them.
	/// </summary>
	public GameObject dailyRewardScreen;
	public GameObject titleScreen;
	public GameObject menuScreen;
	public GameObject characterSelectScreen;
	public GameObject cutlassSelectScreen;
	public GameObject projectileSelectScreen;
	public GameObject gunSelectScreen;
	public GameObject getCoinsScreen;
	public GameObject getFreeCoinsScreen;
	public GameObject upgradesScreen;
	public GameObject goalsScreen;
	public GameObject gameScreen;
	public GameObject pauseScreen;
	public GameObject settingsScreen;
	public GameObject languageScreen;
	public GameObject contineScreen;
	public GameObject gameOverScreen;
	public GameObject popUpPanel;
	public GameObject splatScreen;
	public GameObject quitScreen;
	public GameObject mysteryBoxScreen;
	public GameObject mysteryBoxPrizesScreen;
	public GameObject purchaseScreen;
	public GameObject leaderBoardScreen;
	public GameObject aboutUsScreen;
	public GameObject encyclopediaScreen;
	public GameObject levelUpScreen;
	public GameObject playWithYourFriendsScreen;
	public GameObject doubleCoinsScreen;
	public GameObject rateAppScreen;
	public GameObject notEnoughRubiesScreen;
	public GameObject powerUpPromptScreen;
	public GameObject dailyChallengeScreen;
	public GameObject newInUpdateScreenScreen;
	public GameObject treasureScreen;
	public GameObject ultimateMysteryBoxScreen;
	public GameObject ultimateMysteryBoxPrizesScreen;
	public GameObject powerUpScreen;
	public GameObject weeklyChallengeScreen;
	public GameObject playerCharacterPromotionalPopUp;
	public GameObject playerCutlassPromotionalPopUp;
	public GameObject buyMysteryBox;
	public GameObject weeklyScoreBoardScreen;
	public GameObject weeklyScoreBoardPrizeScreen;
	public GameObject buyCutlassGameScreen;
	public GameObject upgradePowerUpInGameScreen;
	public GameObject notEnoughCoinsScreen;
	public GameObject buyPowerUpInGameScreen;
	public GameObject groundTemplateSelectScreen;
	public GameObject trialUpsellScreen;

	/// <summary>
	/// Changed only through SetCurrentScreenActive.
	/// </summary>
	public GameObject currentScreen{ get; private set; }
	public GameObject previousScreen{ get; private set; }

	public int getCoinsScreenXpos = -300;

	/// <summary>
	/// The purchase screen and null are broadcast but never recorded, so after a purchase
	/// currentScreen still holds the screen beneath it. Passing the current screen again makes
	/// previousScreen equal to currentScreen.
	/// </summary>
	public void SetCurrentScreenActive(GameObject screen)
	{
		if(screen != purchaseScreen && screen != null)
		{
			previousScreen = currentScreen;
			currentScreen = screen;
		}
		Messenger.Broadcast<GameObject>("SET_CURRENT_SCREEN", screen);
	}
}
