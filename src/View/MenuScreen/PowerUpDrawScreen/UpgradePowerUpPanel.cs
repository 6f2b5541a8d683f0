/*
 * Drives one power-up upgrade button, bound in the scene to one PowerUp value. It draws a star
 * sprite for each level reached, blinks the last star until the upgrade is maxed, and highlights
 * itself when that power-up is selected. Stars are rebuilt on POWER_UP_UPGRADE_UPDATED broadcasts
 * for this power-up, and a change of the single-use selection clears the highlight.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace View.MenuScreen.PowerUpDrawScreen {
	public class UpgradePowerUpPanel : AbstractView
	{

		public GameObject upgradeLevelHolder;
		public GameObject upgradeLevelFull;
		public GameObject highlight;
		public GameObject button;
		public PowerUp powerUp;

		private List<GameObject> upgradeObjects;
		private GameObject lastStar;
		
		[IoC.Inject]
		public PowerUpScreenPresentation presentation { private get; set; }

		public override void Start ()
		{
			base.Start ();
			upgradeObjects = new List<GameObject>();
			presentation.RegisterPropertyUpdate(presentation.singleUsePropertyChanged, HideHighlight);
			presentation.RegisterPropertyUpdate(presentation.powerUpUpgradePropertyChanged, HighLight);
			HideHighlight();
			SetUpLevel();
			Listeners();
			SetUpFlashingStar(false);
		}

		private void Listeners()
		{
			Messenger.AddListener<PowerUp>("POWER_UP_UPGRADE_UPDATED", PowerUpUpgraded);
			// Called once directly so the stars match the current level right after subscribing.
			PowerUpUpgraded(powerUp);
		}

		private void PowerUpUpgraded(PowerUp upgradedPowerUp)
		{
			if (upgradedPowerUp == powerUp)
			{
				SetUpLevel();
			}
		}

		private void SetUpLevel()
		{
			// Stars start at x -11 and step 29 units at y -6: level 0 sits at -11, level 2 at 47.
			float xStart = -11f;
			float xPosDif = 29f;

			foreach (GameObject go in upgradeObjects)
			{
				Destroy(go);
			}

			upgradeObjects.Clear();

			lastStar = null;

			// At most six stars; the first position above the current level gets null and stops
			// the loop.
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
					go.transform.localPosition = new Vector3(xPos, -6f, 0);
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
			PowerUpUpgrade upgrade = presentation.GetPowerUpUpgrade(this.powerUp);
			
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
				if (!presentation.IsMaxUpgrade(powerUp))
				{
					// Runs on Coroutiner rather than on this component; each step schedules the
					// next one second later until IsMaxUpgrade returns true.
					Coroutiner.StartCoroutine(StarFlash(value));
				}
				else
				{
					lastStar.SetActive(true);
				}
			}
		}

		private IEnumerator StarFlash(bool value)
		{
			yield return new WaitForSeconds(1);

			if (!presentation.IsMaxUpgrade(powerUp))
			{
				lastStar.SetActive(value);
				SetUpFlashingStar(!value);
			}
		}

		private void HideHighlight()
		{
			highlight.SetActive(false);
		}

		private void HighLight()
		{
			if (presentation.powerUpSelected == powerUp)
			{
				highlight.SetActive(true);
			}
			else
			{
				HideHighlight();
			}
		}

		protected override void OnClick(GameObject hit)
		{
			if (hit == button)
			{
				presentation.PowerUpUpgradeButton(powerUp);
				// The highlight is turned on directly, alongside the presentation call.
				highlight.SetActive(true);
			}
		}
	}
}
