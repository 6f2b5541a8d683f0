namespace Services.StaticData
{
	/// <summary>
	/// Both flags default to true when nothing has been saved, so a fresh install plays the
	/// tutorial and later shows the in-game upgrade tip once.
	/// </summary>
	public class TutorialData
	{
		private const string PLAY_TUTORIAL = "PlayTutorial";
		private const string DISPLAY_IN_GAME_UPGRADE_POWER_UP_TUTORIAL = "DisplayInGameUpgradePowerUpTutorial";
		
		private bool playTutorialDirty = true;
		private bool _playTutorial = true;
		
		private bool displayInGameUpgradePowerUpTutorialDirty = true;
		private bool _displayInGameUpgradePowerUpTutorial = true;
		
		public IStoreDataService storeDataService { private get; set; }
		
		public TutorialData()
		{
		
		}
		
		/// <summary>
		/// The store is read only while the cached value is still true. Once false it stays false
		/// in memory until set again.
		/// </summary>
		public bool playTutorial
		{
			get
			{
				if(!_playTutorial || !playTutorialDirty) return _playTutorial;
				
				_playTutorial = storeDataService.GetInt(PLAY_TUTORIAL, 1) != 0;
				playTutorialDirty = false;
				return _playTutorial;
			}
			set
			{
				int val = value == true ? 1 : 0;
				storeDataService.SetInt(PLAY_TUTORIAL, val);
				_playTutorial = value;
				playTutorialDirty = true;
			}
		}
		
		public bool displayInGameUpgradePowerUpTutorial
		{
			get
			{
				if(!_displayInGameUpgradePowerUpTutorial || !displayInGameUpgradePowerUpTutorialDirty) return _displayInGameUpgradePowerUpTutorial;
				
				_displayInGameUpgradePowerUpTutorial = storeDataService.GetInt(DISPLAY_IN_GAME_UPGRADE_POWER_UP_TUTORIAL, 1) != 0;
				displayInGameUpgradePowerUpTutorialDirty = false;
				return _displayInGameUpgradePowerUpTutorial;
			}
			set
			{
				int val = value == true ? 1 : 0;
				storeDataService.SetInt(DISPLAY_IN_GAME_UPGRADE_POWER_UP_TUTORIAL, val);
				_displayInGameUpgradePowerUpTutorial = value;
				displayInGameUpgradePowerUpTutorialDirty = true;
			}
		}
	}
}
