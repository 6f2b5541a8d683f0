/*
 * Drives the main menu. It shows the menu on MENU_SCREEN, CLOSE_MYSTERY_BOX_SCREEN and
 * MENU_SCREEN_ADVERT and hides it for the other screen messages it subscribes to. It turns button
 * presses into screen messages and counts them to decide when to request an interstitial. It also
 * places the in-game player under the menu's anchor object, raises property-changed names for
 * bound values, and answers view queries from the injected models. Listeners are registered in
 * OnInject, so messages sent before injection are missed.
 */
using IoC;
using Models.Adverts;

public class MenuScreenPresentation : AbstractPresentation,IInitialize {
	[Inject]
	public MenuScreenModel menuScreenModel{private get;set;}
	[Inject]
	public MissionModel missionModel{private get;set;}
	[Inject]
	public PlayerModel playerModel{private get;set;}
	[Inject]
	public ScoreModel scoreModel{private get;set;}
	[Inject]
	public SceneModel sceneModel{private get;set;}
	[Inject]
	public IShowAlert showAlert { private get; set; }
	[Inject]
	public DailyChallengeModel dailyChallengeModel{private get;set;}
	[Inject]
	public AdvertModel advertModel{private get;set;}
	[Inject]
	public IWatchVideoAdvert watchVideoAdvert{private get;set;}
	[Inject]
	public WeeklyScoreBoardModel weeklyScoreBoardModel{private get;set;}
	[Inject]
	public SaleEventsModel saleEventsModel {private get;set;}

	public readonly string missionSetPropertyChanged = "missionSetPropertyChanged";
	public readonly string freeRubyPropertyChanged = "freeRubyPropertyChanged";
	public readonly string saleEventPropertyChanged = "saleEventPropertyChanged";
	/// <summary>
	/// Anchor object set by the view; the player is reparented under it.
	/// </summary>
	private UnityEngine.GameObject _playerCharacter;
	/// <summary>
	/// New-content flags read by the view; GetButtonViewed fills them once, at injection.
	/// </summary>
	public bool freeCoinNewContent;
	public bool playerCharacterNewContent;
	public bool cutlassNewContent;
	public bool projectilesNewContent;
	public bool gunsNewContent;
	public bool dailyChallengeNewContent;
	public bool treasureNewContent;
	public bool upgradesNewContent;
	public bool weeklyScoreBoardNewContent;
	/// <summary>
	/// Counts navigation presses for the lifetime of this object. It is never reset, and
	/// DisplayScreen uses whether it is even.
	/// </summary>
	private int buttonPressCount;
	
	public MenuScreenPresentation() {}
	
	/// <summary>
	/// Write-only. Assigning the anchor tries to place the player at once, in case the player
	/// already exists.
	/// </summary>
	public UnityEngine.GameObject playerCharacter {
		set {
			_playerCharacter = value;
			DisplayPlayer();
		} 
	}

	/// <summary>
	/// Ranges from 0 to 2: one for an unclaimed prize and one for a weekly score notification.
	/// </summary>
	public int weeklyScoreBoardNofiticationCount {
		get {
			int i = 0;
			if(weeklyScoreBoardModel.unclaimedPrize) { i++; }
			if(weeklyScoreBoardModel.weeklyScoreNotification) { i++; }
				return i;
		}
	}
	
	public void OnInject() {
		DisplayOrHide();
		PresentationEvents();
		GetButtonViewed();
	}
	
	protected override void SetScreen(){
		analyticsScreen = "MENU_SCREEN";
		screen = screenModel.menuScreen;
	}
	
	private void DisplayOrHide() {
		Messenger.AddListener("MENU_SCREEN", DisplayScreen);
		Messenger.AddListener("CLOSE_MYSTERY_BOX_SCREEN",DisplayScreen);
		Messenger.AddListener("MENU_SCREEN_ADVERT",DisplayWithAdvert);
		Messenger.AddListener("GET_COINS_SCREEN",HideScreen);
		Messenger.AddListener("GET_FREE_COINS_SCREEN",HideScreen);
		Messenger.AddListener("UPGRADES_SCREEN",HideScreen);
		Messenger.AddListener("CHARACTER_SELECT_SCREEN",HideScreen);
		Messenger.AddListener("CUTLASS_SELECT_SCREEN",HideScreen);
		Messenger.AddListener("PROJECTILE_SELECT_SCREEN",HideScreen);
		Messenger.AddListener("GUN_SELECT_SCREEN",HideScreen);
		Messenger.AddListener("DAILY_CHALLENGE_SCREEN",HideScreen);
		Messenger.AddListener("TREASURE_SCREEN",HideScreen);
		Messenger.AddListener("SETTINGS",HideScreen);
		Messenger.AddListener("ABOUT_US_SCREEN",HideScreen);
		Messenger.AddListener("POWERUP_SCREEN",HideScreen);
		Messenger.AddListener("WEEKLY_CHALLENGE_SCREEN",HideScreen);
		Messenger.AddListener("WEEKLY_SCORE_BOARD_SCREEN",HideScreen);
		Messenger.AddListener("MYSTERY_BOX_SCREEN",HideScreen);
		Messenger.AddListener("MYSTERY_BOX_PRIZES_SCREEN",HideScreen);
		Messenger.AddListener("TREASURE_SCREEN",HideScreen);
		Messenger.AddListener("ENCYCLOPEDIA_SCREEN",HideScreen);
	}
	
	private void DisplayWithAdvert(){ Messenger.Broadcast("INTERSTITAL"); DisplayScreen(); }
	
	/// <summary>
	/// An interstitial is requested on every even, nonzero press count: after 2 presses yes, after
	/// 3 no, after 4 yes. The message to delete owned sale event data goes out before the base
	/// class shows the screen.
	/// </summary>
	protected override void DisplayScreen(){
		if(buttonPressCount % 2 == 0 && buttonPressCount > 0) { Messenger.Broadcast("INTERSTITAL"); }
		Messenger.Broadcast("DELETE_OWNED_SALE_EVENTS_DATA");
		base.DisplayScreen();
	}
	
	private void PresentationEvents(){
		Messenger.AddListener("MISSION_COMPLETE", MissionComplete);
		Messenger.AddListener("PLAYER_CREATED",DisplayPlayer);
		Messenger.AddListener("SCREENS_SET",CheckToClose);
		Messenger.AddListener("BACK_BUTTON",BackButton);
		Messenger.AddListener("DISPLAY_MENU_ADVERT_RUBY",UpdateFreeRuby);
		Messenger.AddListener("HIDE_MENU_ADVERT_RUBY",UpdateFreeRuby);
		Messenger.AddListener("APPLICATION_PAUSE_RESUME",UpdateFreeRuby);
		Messenger.AddListener("SALE_EVENTS_DATA_SORTED",SaleEventData);
	}
	
	/// <summary>
	/// SCREENS_SET is acted on at end of frame. The menu hides itself only if the scene window is
	/// PowerUps at that point.
	/// </summary>
	private void CheckToClose(){ Coroutiner.StartCoroutine(CheckClose()); }
	
	private System.Collections.IEnumerator CheckClose() {
		yield return new UnityEngine.WaitForEndOfFrame();
		if(sceneModel.sceneWindow == SceneWindow.PowerUps) { HideScreen(); }
	}
	
	private void MissionComplete(){ UpdateProperty(missionSetPropertyChanged); }
	
	/// <summary>
	/// Does nothing until the view has assigned playerCharacter and the player is created;
	/// PLAYER_CREATED calls this again once it is.
	/// </summary>
	private void DisplayPlayer() {
		if(_playerCharacter != null && playerModel.playerInGame != null) {
			// Local position, rotation and scale are reset after reparenting, so the player sits
			// exactly on the anchor at its own size.
			playerModel.playerInGame.transform.parent = _playerCharacter.transform;
			playerModel.playerInGame.transform.localPosition = UnityEngine.Vector3.zero;
			playerModel.playerInGame.transform.localScale = UnityEngine.Vector3.one;
			playerModel.playerInGame.transform.localEulerAngles = UnityEngine.Vector3.zero;
			playerModel.playerInGame.SetActive(true);
			Messenger.Broadcast<PlayerAnimation>("PLAYER_ANIMATION",PlayerAnimation.MenuIdle);
			// The idle animation starts now. Weapon attachment and the layer change follow over
			// the next frames.
			Coroutiner.StartCoroutine(UpdatePlayer());
		}
	}
	
	/// <summary>
	/// Sets the layer on obj and then, depth-first, on every descendant. A null object or child is
	/// skipped.
	/// </summary>
	private void SetLayerRecursively(UnityEngine.GameObject obj, int newLayer) {
		if(obj == null) { return; } 
		obj.layer = newLayer;
		foreach(UnityEngine.Transform child in obj.transform) {
			if(child == null) { continue; } 
			SetLayerRecursively(child.gameObject, newLayer);
		} 
	}
	
	/// <summary>
	/// Waits for end of frame before asking for the cutlass in hand and the gun projectile. It then
	/// waits another frame before the layer pass, so anything those broadcasts attach to the player
	/// by then is moved to layer 11 as well.
	/// </summary>
	private System.Collections.IEnumerator UpdatePlayer(){
		yield return new UnityEngine.WaitForEndOfFrame();
		Messenger.Broadcast<UnityEngine.GameObject>("CUTLASS_HAND",playerModel.playerInGame);
		Messenger.Broadcast("ADD_GUN_PROJECTILE");
		Coroutiner.StartCoroutine(SetPlayerLayer());
	}
	
	private System.Collections.IEnumerator SetPlayerLayer(){
		yield return new UnityEngine.WaitForEndOfFrame();
		SetLayerRecursively(playerModel.playerInGame, 11);
	}
	
	/// <summary>
	/// Only the daily challenge, weekly score board, guns and projectiles buttons can show new
	/// content. The daily challenge is flagged while any daily piece is still uncollected.
	/// </summary>
	private void GetButtonViewed() {
		freeCoinNewContent = false;
		playerCharacterNewContent = false;
		cutlassNewContent = false;
		dailyChallengeNewContent = !dailyChallengeModel.CollectedAllDailyPieces();
		treasureNewContent = false;
		upgradesNewContent = false;
		weeklyScoreBoardNewContent = menuScreenModel.GetMenuButtonNewContent(MenuScreenButtonTypes.WeeklyScoreBoardV181);
		gunsNewContent = menuScreenModel.GetMenuButtonNewContent(MenuScreenButtonTypes.GunsV181);
		projectilesNewContent = menuScreenModel.GetMenuButtonNewContent(MenuScreenButtonTypes.ProjectilesV181);
	}
	
	private void UpdateFreeRuby(){ UpdateProperty(freeRubyPropertyChanged); }
	
	private void SaleEventData(){ UpdateProperty(saleEventPropertyChanged); }
	
	public void MenuButtonPress() { buttonPressCount++; }
	
	/// <summary>
	/// Repeats the idle animation and cutlass broadcasts without reparenting, and asks for the
	/// pistol to be shown.
	/// </summary>
	public void PirateSetUp() { 
		Messenger.Broadcast<PlayerAnimation>("PLAYER_ANIMATION",PlayerAnimation.MenuIdle);
		Messenger.Broadcast<UnityEngine.GameObject>("CUTLASS_HAND",playerModel.playerInGame);
		Messenger.Broadcast("SHOW_PISTOL");
	}
	
	public string GetHighScore() {
		string highScore = Localization.instance.Get("menuScreenHighScore");
		return highScore + "\n" + scoreModel.bestScore.ToString(); 
	}
	
	public bool DisplayFreeCoinsButton() { return !BuildVersion.IsTencentPlatform(); }
	
	/// <summary>
	/// The position is shown plus one: position 0 gives the label followed by " 1".
	/// </summary>
	public string GetMissionSet() {
		string missionSet = Localization.instance.Get("menuScreenMissionSet");
		return missionSet + " " + (missionModel.missionSetPosition + 1).ToString();
	}
	
	/// <summary>
	/// Each navigation method broadcasts its screen message and then counts the press toward the
	/// interstitial rhythm in DisplayScreen.
	/// </summary>
	public void StartGame(){ Messenger.Broadcast("POWERUP_SCREEN"); MenuButtonPress(); }
	
	/// <summary>
	/// Quits only when the chosen answer equals the localized quit text; any other answer does
	/// nothing.
	/// </summary>
	public void BackButton() {
		string title = Localization.instance.Get("quitScreenTitle");
		string cancel = Localization.instance.Get("quitScreenCancel");
		string yes = Localization.instance.Get("quitScreenQuit");
		string[] answers = {cancel,yes};
		showAlert.Alert(title, string.Empty, answers, delegate(string str) {
			if(str == yes) { UnityEngine.Application.Quit(); }
		});
	} 
	
	public void GoalScreen(){ Messenger.Broadcast("GOALS_SCREEN"); MenuButtonPress(); }
	
	public void FreeCoinsScreen(){ Messenger.Broadcast("GET_FREE_COINS_SCREEN"); MenuButtonPress(); }
	
	public void UpgradesScreen(){ Messenger.Broadcast("UPGRADES_SCREEN"); MenuButtonPress(); }
	
	public void CharacterSelectScreen(){ Messenger.Broadcast("CHARACTER_SELECT_SCREEN"); MenuButtonPress(); }
	
	public void CutlassSelectScreen(){ Messenger.Broadcast("CUTLASS_SELECT_SCREEN"); MenuButtonPress(); }
	
	public void ProjectileSelectScreen(){ Messenger.Broadcast("PROJECTILE_SELECT_SCREEN"); MenuButtonPress(); }
	
	public void GunSelectScreen(){ Messenger.Broadcast("GUN_SELECT_SCREEN"); MenuButtonPress(); }
	
	/// <summary>
	/// The x position is written to the screen model before the broadcast, so it is already set
	/// when GET_COINS_SCREEN listeners run.
	/// </summary>
	public void CoinsScreen(){
		screenModel.getCoinsScreenXpos = -350;
		Messenger.Broadcast("GET_COINS_SCREEN");
		MenuButtonPress();
	}
	
	public void DailyChallenge(){ Messenger.Broadcast("DAILY_CHALLENGE_SCREEN"); MenuButtonPress(); }

	public void TreasureScreen(){ Messenger.Broadcast("TREASURE_SCREEN"); MenuButtonPress(); }

	public void WeeklyChallengeScreen(){ Messenger.Broadcast("WEEKLY_CHALLENGE_SCREEN"); MenuButtonPress(); }
	
	public void BuyMysteryBoxScreen(){ Messenger.Broadcast("BUY_MYSTERY_BOX_SCREEN"); MenuButtonPress(); }
	
	/// <summary>
	/// Always false on the Tencent platform. Otherwise a menu ruby advert is requested whenever the
	/// model does not yet flag one, even if no video is available. The result is true only when a
	/// video is available and the model flags the advert.
	/// </summary>
	public bool DisplayFreeRuby() {
		if(!BuildVersion.IsTencentPlatform()) {
			if(!advertModel.displayMenuRubyAdvert) { Messenger.Broadcast("REQUEST_MENU_ADVERT_RUBY"); }
			if(!watchVideoAdvert.IsVideoAvailable()) { return false; }
			return advertModel.displayMenuRubyAdvert;
		} else { return false; }
	}
	
	public void FreeRubyButton() { Messenger.Broadcast<VideoAdvertType>("WATCH_VIDEO",VideoAdvertType.FREE_RUBY); }
	
	/// <summary>
	/// These sale and trial queries forward straight to the sale events model.
	/// SALE_EVENTS_DATA_SORTED raises saleEventPropertyChanged so bound values can be read again.
	/// </summary>
	public bool SoftCurrencySale() { return saleEventsModel.SoftCurrencySale(); }
	
	public bool PremiumCurrencySale() { return saleEventsModel.PremiumCurrencySale(); }
	
	public bool CutlassSale() { return saleEventsModel.CutlassSale(); }
	
	public bool PlayerCharacterSale() { return saleEventsModel.PlayerCharacterSale(); }
	
	public bool GunSale() { return saleEventsModel.GunSale(); }
	
	public bool PlayerProjectileSale() { return saleEventsModel.PlayerProjectileSale(); }
	
	public bool PlayerCharacterTrial(){ return saleEventsModel.PlayerCharacterTrial(); }
	
	public bool CutlassTrial(){ return saleEventsModel.CutlassTrial(); }
	
	public bool GunTrial(){ return saleEventsModel.GunTrial(); }
	
	public bool PlayerProjectileTrial(){ return saleEventsModel.PlayerProjectileTrial(); }
}
