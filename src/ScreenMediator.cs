/*
 * Registers every UI screen and pop-up with the shared ScreenModel at startup. Each screen is a
 * GameObject set in the Inspector, and Start copies each reference onto the model field of the
 * same name. It then broadcasts SCREENS_SET, so code listening for that message can rely on the
 * model being filled. The component then removes itself, leaving the screens and the model as the
 * lasting state.
 */
using UnityEngine;

public class ScreenMediator : MonoBehaviour {
	
	/// <summary>
	/// Screen objects assigned in the Inspector. Each has a matching field on ScreenModel, so
	/// adding a screen needs a field here, a field on the model and a line in Start.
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
	public GameObject languageScreen;
	public GameObject settingsScreen;
	public GameObject contineScreen;
	public GameObject gameOverScreen;
	public GameObject popUpPanel;
	public GameObject splatScreen;
	public GameObject quitScreen;
	public GameObject mysteryBoxScreen;
	public GameObject mysteryBoxPrizesScreen;
	public GameObject purchaseScreen;
	public GameObject leaderBoardScreen;

	/// <summary>
	/// Further screens and pop-ups, handled exactly like those above.
	/// </summary>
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
	/// Receives every screen reference in Start.
	/// </summary>
	[IoC.Inject]
	public ScreenModel model { private get; set;}

	[IoC.Inject]
	public LanguageModel languageModel { private get; set; }
	
	[IoC.Inject]
	public SettingsModel settingsModel { private get; set; }
	
	
	
	public void Start()
	{
		// Must run first so that model is set; otherwise the first assignment throws.
		MonoInjection.Inject(this);
		// Each line copies a reference, not the object, so the model and the scene share the same
		// screens; an unassigned slot leaves the model field null.
		model.dailyRewardScreen = dailyRewardScreen;
		model.titleScreen = titleScreen;
		model.menuScreen = menuScreen;
		model.characterSelectScreen = characterSelectScreen;
		model.cutlassSelectScreen = cutlassSelectScreen;
		model.projectileSelectScreen = projectileSelectScreen;
		model.gunSelectScreen = gunSelectScreen;
		model.getCoinsScreen = getCoinsScreen;
		model.getFreeCoinsScreen = getFreeCoinsScreen;
		model.upgradesScreen = upgradesScreen;
		model.goalsScreen = goalsScreen;
		model.gameScreen = gameScreen;
		model.pauseScreen = pauseScreen;
		model.languageScreen = languageScreen;
		model.settingsScreen = settingsScreen;
		model.contineScreen = contineScreen;
		model.gameOverScreen = gameOverScreen;
		model.popUpPanel = popUpPanel;
		model.splatScreen = splatScreen;
		model.quitScreen = quitScreen;
		model.mysteryBoxScreen = mysteryBoxScreen;
		model.mysteryBoxPrizesScreen = mysteryBoxPrizesScreen;
		model.purchaseScreen = purchaseScreen;
		model.leaderBoardScreen = leaderBoardScreen;
		// Screens from the second Inspector group start here.
		model.aboutUsScreen = aboutUsScreen;
		model.encyclopediaScreen = encyclopediaScreen;
		model.levelUpScreen = levelUpScreen;
		model.playWithYourFriendsScreen = playWithYourFriendsScreen;
		model.doubleCoinsScreen = doubleCoinsScreen;
		model.rateAppScreen = rateAppScreen;
		model.notEnoughRubiesScreen = notEnoughRubiesScreen;
		model.powerUpPromptScreen = powerUpPromptScreen;
		model.dailyChallengeScreen = dailyChallengeScreen;
		model.newInUpdateScreenScreen = newInUpdateScreenScreen;
		model.treasureScreen = treasureScreen;
		model.ultimateMysteryBoxScreen = ultimateMysteryBoxScreen;
		model.ultimateMysteryBoxPrizesScreen = ultimateMysteryBoxPrizesScreen;
		model.powerUpScreen = powerUpScreen;
		model.weeklyChallengeScreen = weeklyChallengeScreen;
		model.playerCharacterPromotionalPopUp = playerCharacterPromotionalPopUp;
		model.playerCutlassPromotionalPopUp = playerCutlassPromotionalPopUp;
		model.buyMysteryBox = buyMysteryBox;
		model.weeklyScoreBoardScreen = weeklyScoreBoardScreen;
		model.weeklyScoreBoardPrizeScreen = weeklyScoreBoardPrizeScreen;
		model.buyCutlassGameScreen = buyCutlassGameScreen;
		model.upgradePowerUpInGameScreen = upgradePowerUpInGameScreen;
		model.notEnoughCoinsScreen = notEnoughCoinsScreen;
		model.buyPowerUpInGameScreen = buyPowerUpInGameScreen;
		model.groundTemplateSelectScreen = groundTemplateSelectScreen;
		// This is the last assignment; any new screen must be copied before the broadcast below.
		model.trialUpsellScreen = trialUpsellScreen;
		// Sent with a literal key once every field is copied, so listeners see the full set.
		Messenger.Broadcast("SCREENS_SET");
		// Only this component is destroyed; the screen objects stay in the scene, still referenced
		// by the model.
		Destroy(this);
	}
}
