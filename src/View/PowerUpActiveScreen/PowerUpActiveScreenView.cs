/*
 * Announces power-ups during play. Each collected or single-use power-up message hides all icons,
 * shows the matching one and sets a localized name; for collected upgradable power-ups it also
 * rebuilds a row of level pips, then broadcasts DISPLAY_POP_UP with powerUpActiveHolder. Start
 * injects the models, creates the pip list and subscribes the handlers, so messages sent before
 * Start are not handled. PowerUpName decides both the icon and whether a popup is shown.
 * SetUpLevel owns the pip objects it instantiates and destroys them on the next rebuild.
 */
using System.Collections.Generic;
using UnityEngine;
using IoC;

namespace View.PowerUpActiveScreen
{
	public class PowerUpActiveScreenView : MonoBehaviour
	{
		public GameObject powerUpActiveHolder;
		public GameObject powerUpActive;
		public GameObject upgradeLevelHolder;
		public GameObject upgradeLevelFull;

		public GameObject cutlass;
		public GameObject coinMagnet;
		public GameObject mulitplier;
		public GameObject destroyBombAndShield;
		public GameObject enemiesDieOnOneHit;
		public GameObject coinAreas;
		public GameObject playerProjectileBomb;
		public GameObject areaSkip;
		public GameObject scoreBonus;
		public GameObject clearArea;
		public GameObject slowDown;
		public GameObject ultraAreaSkip;

		private UILabel powerUpActiveLabel;

		/// <summary>
		/// Pip clones created by the latest SetUpLevel call, kept so the next call can destroy
		/// them.
		/// </summary>
		private List<GameObject> upgradeObjects;

		[Inject]
		public PowerUpModel powerUpModel { private get; set; }

		[Inject]
		public TutorialModel tutorialModel { private get; set; }

		[Inject]
		public PowerUpUpgradeModel powerUpUpgradeModel { private get; set; }

		public void Start()
		{
			MonoInjection.Inject (this);
			upgradeObjects = new List<GameObject> ();
			// The holder starts hidden; it is only passed to DISPLAY_POP_UP as the popup object.
			powerUpActiveHolder.SetActive (false);

			SetUpLabels ();
			Listeners ();
		}
		
		private void SetUpLabels()
		{
			powerUpActiveLabel = powerUpActive.GetComponent<UILabel>();
		}

		private void Listeners()
		{
			Messenger.AddListener<InGamePowerUpType>("POWER_UP_COLLECTED", PowerUpCollected);
			Messenger.AddListener("POWER_UP_SINGLE_USE_CUTLASS", PowerUpSingleUseCutlass);
			Messenger.AddListener ("POWER_UP_SINGLE_USE_AREA_SKIP", PowerUpSingleUseAreaSkip);
			Messenger.AddListener ("POWER_UP_SINGLE_USE_SCORE_BONUS", PowerUpSingleUseScoreBonus);
			Messenger.AddListener ("POWER_UP_SINGLE_USE_ULTRA_AREA_SKIP", PowerUpSingleUseUltraAreaSkip);
			Messenger.AddListener ("POWER_UP_CLEAR_CURRENT_AREA", PowerUpSingleUseClearArea);
			Messenger.AddListener ("POWER_UP_SINGLE_USE_SLOW_DOWN", PowerUpSingleUseSlowdown);
		}

		private void PowerUpSingleUseCutlass()
		{
			// Reuses the collected path to show the cutlass icon and name, then hides the level
			// row that path built.
			PowerUpCollected (InGamePowerUpType.Cutlass);
			upgradeLevelHolder.SetActive (false);
		}

		private void PowerUpSingleUseAreaSkip()
		{
			// Single-use power-ups hide every icon first so only their own icon shows, and they
			// never display level pips.
			HideIcons ();
			areaSkip.SetActive (true);
			upgradeLevelHolder.SetActive (false);
			powerUpActiveLabel.text = Localization.instance.Get ("upgradesHeadstart");
			DisplayPopUp ();
		}

		private void PowerUpSingleUseScoreBonus()
		{
			HideIcons ();
			scoreBonus.SetActive (true);
			upgradeLevelHolder.SetActive (false);
			powerUpActiveLabel.text = Localization.instance.Get ("upgradesScoreBooster");
			DisplayPopUp ();
		}

		private void PowerUpSingleUseUltraAreaSkip()
		{
			HideIcons ();
			ultraAreaSkip.SetActive (true);
			upgradeLevelHolder.SetActive (false);
			powerUpActiveLabel.text = Localization.instance.Get ("upgradesUltraAreaSkip");
			DisplayPopUp ();
		}

		private void PowerUpSingleUseClearArea()
		{
			HideIcons ();
			clearArea.SetActive (true);
			upgradeLevelHolder.SetActive (false);
			powerUpActiveLabel.text = Localization.instance.Get ("upgradesClearArea");
			DisplayPopUp ();
		}

		private void PowerUpSingleUseSlowdown()
		{
			HideIcons ();
			slowDown.SetActive (true);
			upgradeLevelHolder.SetActive (false);
			powerUpActiveLabel.text = Localization.instance.Get ("upgradesSlowDown");
			DisplayPopUp ();
		}
		
		private void PowerUpCollected(InGamePowerUpType type)
		{
			// No popup appears while the tutorial plays or for the daily and weekly challenge
			// types.
			if(!tutorialModel.playTutorial && 
				type != InGamePowerUpType.DailyChallenge && 
				type != InGamePowerUpType.WeeklyChallenge)
			{
				HideIcons();
				// PowerUpName returns false for types it has no icon for, which skips the popup.
				if(PowerUpName(type))
				{
					DisplayPopUp();
				}
			}
		}

		/// <summary>
		/// Every icon is switched off, including the single-use ones, so whichever handler runs
		/// next shows exactly one.
		/// </summary>
		private void HideIcons()
		{
			cutlass.SetActive(false); 
			coinMagnet.SetActive(false); 
			mulitplier.SetActive(false); 
			destroyBombAndShield.SetActive(false); 
			enemiesDieOnOneHit.SetActive(false); 
			coinAreas.SetActive(false); 
			playerProjectileBomb.SetActive(false);
			scoreBonus.SetActive (false);
			areaSkip.SetActive (false);
			ultraAreaSkip.SetActive (false);
			clearArea.SetActive (false);
			slowDown.SetActive (false);
		}

		private bool PowerUpName(InGamePowerUpType type)
		{
			bool powerUp = true;
			// Stays empty for unmatched types, so the label is cleared in that case.
			string powerUpName = string.Empty;
			
			switch(type)
			{
			case InGamePowerUpType.Cutlass : 
				cutlass.SetActive(true); 
				PowerUpLevel(PowerUp.Cutlas);
				powerUpName = Localization.instance.Get("goalsScreenCutlass");
				break;
			case InGamePowerUpType.CoinMagnet : 
				coinMagnet.SetActive(true); 
				PowerUpLevel(PowerUp.CoinMagnet);
				powerUpName = Localization.instance.Get("goalsScreenCoinMagnet");
				break;
			case InGamePowerUpType.Mulitplier : 
				mulitplier.SetActive(true); 
				PowerUpLevel(PowerUp.Multiplier);
				powerUpName = Localization.instance.Get("goalsScreenMultiplierX2");
				break;
			case InGamePowerUpType.DestroyBombAndShield : 
				destroyBombAndShield.SetActive(true); 
				PowerUpLevel(PowerUp.DestoryBombsAndShields);
				powerUpName = Localization.instance.Get("goalsScreenHammer");
				break;
			case InGamePowerUpType.EnemiesDieOnOneHit : 
				enemiesDieOnOneHit.SetActive(true); 
				PowerUpLevel(PowerUp.EnemiesDieOnOneHit);
				powerUpName = Localization.instance.Get("goalsScreenOneHit");
				break;
			case InGamePowerUpType.CoinAreas : 
				coinAreas.SetActive(true); 
				PowerUpLevel(PowerUp.CoinArea);
				powerUpName = Localization.instance.Get("goalsScreenCoinArea");
				break;
			case InGamePowerUpType.PlayerProjectileBomb : 
				playerProjectileBomb.SetActive(true); 
				PowerUpLevel(PowerUp.PlayerProjectileBomb);
				powerUpName = Localization.instance.Get("goalsScreenBombProjectile");
				break;
			default:
				powerUp = false;
				break;
			}
			powerUpActiveLabel.text = powerUpName;
			return powerUp;
		}

		private void PowerUpLevel(PowerUp powerUp)
		{
			SetUpLevel (powerUp);
			// The row is shown only after its pips are rebuilt.
			upgradeLevelHolder.SetActive (true);
		}

		private void DisplayPopUp()
		{
			PopUpData popUpData = new PopUpData ();
			popUpData.popUp = powerUpActiveHolder;
			// The popup data asks for 1.5 seconds of display with the banner sound; how it is
			// shown is up to the DISPLAY_POP_UP listener.
			popUpData.length = 1.5f;
			popUpData.audioType = AudioType.BannerAppear;
			Messenger.Broadcast<PopUpData>("DISPLAY_POP_UP", popUpData);
		}
		
		private void SetUpLevel(PowerUp powerUp)
		{
			float xPos = -4.5f;
			float xMargin = 26.5f;
			
			// Clones from the previous power-up are destroyed and forgotten before the new row is
			// built.
			foreach (GameObject level in upgradeObjects) {
				GameObject.Destroy (level);
			}
			upgradeObjects.Clear ();
			
			// At most six pips are built, and the loop stops at the first position
			// CreateLevelObject rejects, so an upgrade level of 3 yields pips at x -4.5, 22 and
			// 48.5.
			for(int i = 0; i < 6; i++)
			{
				GameObject powerUpLevel = CreateLevelObject(i, powerUp);
				if(powerUpLevel != null)
				{
					upgradeObjects.Add(powerUpLevel);
					powerUpLevel.SetActive(true);
					powerUpLevel.transform.parent = upgradeLevelHolder.transform;
					float xSetPos = xPos + (xMargin*i);
					powerUpLevel.transform.localPosition =  new Vector3(xSetPos,0,0);
					UISprite levelSprite = powerUpLevel.GetComponent<UISprite>();
					levelSprite.MakePixelPerfect();
				}
				else
				{
					break;
				}
			}
		}
		
		private GameObject CreateLevelObject(int position, PowerUp powerUp)
		{
			GameObject upgradeLevel = null;
			// The upgrade value is cast to int and compared with the zero-based position, so a
			// level of 0 creates no pip.
			int totalNumberOfUpgrades = (int)powerUpUpgradeModel.GetPowerUpUpgrade(powerUp);
			if(position < totalNumberOfUpgrades)
			{
				upgradeLevel = (GameObject)GameObject.Instantiate(upgradeLevelFull);
			} 
			return upgradeLevel;
		}
	}
}
