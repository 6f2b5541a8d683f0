/*
 * Shows the detail panel for the power-up that the shared PowerUpScreenPresentation has selected,
 * in one of two layouts. The single-use layout shows the owned count and a coin or ruby price. The
 * upgrade layout shows a row of level stars, a wider buy button, and a MAX marker when the cost is
 * zero. Start registers callbacks for the presentation's property changes and then calls Init;
 * each callback redraws the whole panel from presentation getters. Both layouts move the same cost
 * label and coin sprite, so their scene positions are cached first and then restored or offset
 * from those.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


namespace View.MenuScreen.PowerUpDrawScreen {
	public class PowerUpDrawView : AbstractView
	{
		public GameObject singleUseActivateText;
		public GameObject singleUseHolder;
		public GameObject singleUseAddMoreSprite;
		public GameObject singleUseCounterSprite;
		public GameObject singleUseAmount;
		public GameObject clearAreaSprite;
		public GameObject slowDownSprite;
		public GameObject areaSkipSprite;
		public GameObject scoreBonusSprite;
		public GameObject cutlassSprite;
		public GameObject ultraAreaSkipSprite;

		public GameObject upgradesHolder;
		public GameObject upgradeLevelHolder;
		public GameObject upgradeLevelFull;
		public GameObject oneHitSprite;
		public GameObject coinAreaSprite;
		public GameObject playerBombSprite;
		public GameObject coinMagnetSprite;
		public GameObject multiplierSprite;
		public GameObject destroyBombSprite;
		public GameObject max;

		public GameObject coinSprite;
		public GameObject rubySprite;
		public GameObject buyButton;
		public GameObject buyButtonSprite;
		public GameObject upgradeSprite;
		public GameObject cost;
		public GameObject title;
		public GameObject description;

		private UILabel singleUseActivateLabel;
		private UILabel singleUseAmountLabel;
		private UILabel costLabel;
		private UILabel titleLabel;
		private UILabel descriptionLabel;

		/// <summary>
		/// Star objects made by SetUpLevel, destroyed and rebuilt on each call; lastStar is the
		/// rightmost one, which blinks.
		/// </summary>
		private List<GameObject> upgradeObjects;
		private GameObject lastStar;

		/// <summary>
		/// Scene positions of the cost label and coin sprite, captured in Start before either
		/// layout moves them.
		/// </summary>
		private Vector3 costPos;
		private Vector3 coinPos;

		[IoC.Inject]
		public PowerUpScreenPresentation presentation { private get; set; }

		public override void Start ()
		{
			base.Start ();

			costPos = cost.transform.localPosition;
			coinPos = coinSprite.transform.localPosition;
			SetUpLabels();

			max.SetActive(false);
			presentation.RegisterPropertyUpdate(presentation.singleUsePropertyChanged, SingleUse);
			presentation.RegisterPropertyUpdate(presentation.powerUpUpgradePropertyChanged, PowerUpUpgrade);
			presentation.RegisterPropertyUpdate(presentation.singleUseAmountPropertyChanged, DisplaySingleUseAmount);
			presentation.RegisterPropertyUpdate(presentation.powerUpUpgradeLevelPropertyChanged, PowerUpUpgrade);

			// Created before Init because the PowerUpUpgrade callback registered above calls
			// SetUpLevel, which iterates this list.
			upgradeObjects = new List<GameObject>();

			presentation.Init();
		}

		public override void OnEnable()
		{
			// Skipped while presentation is still null.
			if (presentation != null)
			{
				presentation.Enable();
			}
			base.OnEnable();
		}

		private void SetUpLabels()
		{
			singleUseAmountLabel = singleUseAmount.GetComponent<UILabel>();
			costLabel = cost.GetComponent<UILabel>();
			titleLabel = title.GetComponent<UILabel>();
			descriptionLabel = description.GetComponent<UILabel>();
			singleUseActivateLabel = singleUseActivateText.GetComponent<UILabel>();
		}

		private void SingleUse()
		{
			titleLabel.text = presentation.GetName();
			descriptionLabel.text = presentation.GetDescription();
			costLabel.text = presentation.GetAmount().ToString();

			buyButton.SetActive(true);
			max.SetActive(false);

			DisplaySingleUseAmount();

			singleUseHolder.SetActive(true);
			upgradesHolder.SetActive(false);
			// The buy button sprite is 170 wide here and 230 in the upgrade layout. The coin and
			// cost return to their cached positions, undoing the 20-unit left shift that
			// PowerUpUpgrade applies.
			buyButtonSprite.transform.localScale = new Vector3(170f, 70f, 1f);
			upgradeSprite.SetActive(false);
			coinSprite.transform.localPosition = coinPos;
			cost.transform.localPosition = costPos;
			// Every icon is hidden first so only the one matched below stays visible; a value not
			// in the switch leaves none shown.
			HideAllIcons();
			SetCurrencyIcon(presentation.powerUpSingleUseSelected);

			string activate = Localization.instance.Get("powerupScreenActivate");
			string activatePremium = Localization.instance.Get("powerupScreenActivatePremium");

			switch(presentation.powerUpSingleUseSelected)
			{
			// ClearArea, SlowDown and Cutlas get the premium activate text; the other three get
			// the standard one.
			case PowerUpSingleUse.ClearArea:
				singleUseActivateLabel.text = activatePremium;
				clearAreaSprite.SetActive(true);
				break;
				
			case PowerUpSingleUse.SlowDown:
				singleUseActivateLabel.text = activatePremium;
				slowDownSprite.SetActive(true);
				break;
				
			case PowerUpSingleUse.Cutlas:
				singleUseActivateLabel.text = activatePremium;
				cutlassSprite.SetActive(true);
				break;
				
			case PowerUpSingleUse.AreaSkip:
				singleUseActivateLabel.text = activate;
				areaSkipSprite.SetActive(true);
				break;
				
			case PowerUpSingleUse.ScoreBonus:
				singleUseActivateLabel.text = activate;
				scoreBonusSprite.SetActive(true);
				break;

			case PowerUpSingleUse.UltraAreaSkip:
				singleUseActivateLabel.text = activate;
				ultraAreaSkipSprite.SetActive(true);
				break;
			}
		}

		private void SetCurrencyIcon(PowerUpSingleUse singleUse)
		{
			// Any other currency type leaves both icons as they were.
			InternalPaymentType type = presentation.GetSingleUseCurrency(singleUse);

			switch(type)
			{
			case InternalPaymentType.SoftCurrency:
				DisplayCoin();
				break;

			case InternalPaymentType.PremiumCurrency:
				DisplayRuby();
				break;
			}
		}

		private void DisplayCoin()
		{
			coinSprite.SetActive(true);
			rubySprite.SetActive(false);
		}

		private void DisplayRuby()
		{
			coinSprite.SetActive(false);
			rubySprite.SetActive(true);
		}

		private void PowerUpUpgrade()
		{
			titleLabel.text = presentation.GetName();
			descriptionLabel.text = presentation.GetDescription();
			costLabel.text = presentation.GetAmount().ToString();

			DisplaySingleUseAmount();
			// Upgrades always show the coin icon, unlike single-use items, whose currency comes
			// from the presentation.
			DisplayCoin();

			// A cost of 0 is treated as fully upgraded: the buy button is replaced by the MAX
			// marker.
			if (presentation.GetAmount() == 0)
			{
				buyButton.SetActive(false);
				max.SetActive(true);
			}
			else
			{
				buyButton.SetActive(true);
				max.SetActive(false);
			}

			SetUpLevel();
			// Restarts the blink on the new last star, which first turns hidden after one second.
			SetUpFlashingStar(false);

			singleUseHolder.SetActive(false);
			upgradesHolder.SetActive(true);
			buyButtonSprite.transform.localScale = new Vector3(230f, 70f, 1f);
			upgradeSprite.SetActive(true);
			coinSprite.transform.localPosition = new Vector3(coinPos.x - 20f, coinPos.y, coinPos.z);
			cost.transform.localPosition = new Vector3(costPos.x - 20f, costPos.y, costPos.z);

			string activate = Localization.instance.Get("powerupScreenUpgradeText");
			singleUseActivateLabel.text = activate;
			HideAllIcons();

			switch(presentation.powerUpSelected)
			{
			case PowerUp.EnemiesDieOnOneHit:
				oneHitSprite.SetActive(true);
				break;
	
			case PowerUp.CoinArea:
				coinAreaSprite.SetActive(true);
				break;

			case PowerUp.PlayerProjectileBomb:
				playerBombSprite.SetActive(true);
				break;

			case PowerUp.CoinMagnet:
				coinMagnetSprite.SetActive(true);
				break;
				
			case PowerUp.Multiplier:
				multiplierSprite.SetActive(true);
				break;

			case PowerUp.DestoryBombsAndShields:
				destroyBombSprite.SetActive(true);
				break;
			}
		}

		private void HideAllIcons()
		{
			areaSkipSprite.SetActive(false);
			scoreBonusSprite.SetActive(false);
			cutlassSprite.SetActive(false);
			ultraAreaSkipSprite.SetActive(false);
			oneHitSprite.SetActive(false);
			coinAreaSprite.SetActive(false);
			playerBombSprite.SetActive(false);
			coinMagnetSprite.SetActive(false);
			multiplierSprite.SetActive(false);
			destroyBombSprite.SetActive(false);
			clearAreaSprite.SetActive(false);
			slowDownSprite.SetActive(false);
		}

		private void DisplaySingleUseAmount()
		{
			int amount = presentation.GetSingleUsePowerUpCount(presentation.powerUpSingleUseSelected);
			// A positive count is shown on the counter sprite; zero or less clears the label and
			// shows the add-more sprite.
			if (amount > 0)
			{
				singleUseAmountLabel.text = amount.ToString();
				singleUseAddMoreSprite.SetActive(false);
				singleUseCounterSprite.SetActive(true);
			}
			else
			{
				singleUseAmountLabel.text = string.Empty;
				singleUseAddMoreSprite.SetActive(true);
				singleUseCounterSprite.SetActive(false);
			}
		}

		private void PowerUpUpgraded(PowerUp upgradedPowerUp)
		{
			// Rebuilds the stars only when the upgraded power-up is the one on show.
			if (upgradedPowerUp == presentation.powerUpSelected)
			{
				SetUpLevel();
			}
		}

		private void SetUpLevel()
		{
			// Stars are spaced 26.5 units apart starting at -4.5: level 0 sits at -4.5, level 1 at
			// 22, level 2 at 48.5.
			float xStart = -4.5f;
			float xPosDif = 26.5f;

			foreach (GameObject go in upgradeObjects)
			{
				Destroy(go);
			}

			upgradeObjects.Clear();

			lastStar = null;

			// One star per reached level, capped at six; CreateLevelObject returns null past the
			// current level, which ends the loop. Example: upgrade value 2 makes stars 0, 1 and 2,
			// and lastStar is the third.
			for (int i = 0; i < 6; i++)
			{
				GameObject go = CreateLevelObject(i);

				if (go != null)
				{
					lastStar = go;
					upgradeObjects.Add(go);

					go.SetActive(true);
					go.transform.parent = upgradeLevelHolder.transform;
					float xPos = xStart + (xPosDif*i);
					go.transform.localPosition = new Vector3(xPos, 0, 0);
					UISprite sprite = go.GetComponent<UISprite>();
					sprite.MakePixelPerfect();
				}
				else
				{
					break;
				}
			}
		}
		
		private GameObject CreateLevelObject(int position)
		{
			GameObject powerUp = null;
			PowerUpUpgrade upgrade = presentation.GetPowerUpUpgrade(presentation.powerUpSelected);

			// Compared with the enum's integer value, so level n fills positions 0 through n.
			if (position <= (int)upgrade)
			{
				powerUp = (GameObject) Instantiate(upgradeLevelFull);
			}
			
			return powerUp;
		}

		private void SetUpFlashingStar(bool value)
		{
			if (lastStar != null)
			{
				if (!presentation.IsMaxUpgrade(presentation.powerUpSelected))
				{
					// StarFlash is started by name so this StopCoroutine can cancel the running
					// blink first, keeping one toggle chain per view.
					StopCoroutine("StarFlash");
					StartCoroutine("StarFlash", value);
				}
				else
				{
					// At max upgrade the last star stays visible instead of blinking.
					lastStar.SetActive(true);
				}
			}
		}

		private IEnumerator StarFlash(bool value)
		{
			yield return new WaitForSeconds(1);

			// Rechecked after the wait, so reaching max ends the chain. Otherwise the star is
			// toggled and the next step uses the opposite value, giving a one-second on/off blink.
			if (!presentation.IsMaxUpgrade(presentation.powerUpSelected))
			{
				lastStar.SetActive(value);
				SetUpFlashingStar(!value);
			}
		}

		protected override void OnClick(GameObject hit)
		{
			if (hit == buyButton)
			{
				presentation.BuyPowerUp();
			}
		}
	}
}
