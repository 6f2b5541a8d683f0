/*
 * Main menu view. It shows the high score, new-content badges, weekly scoreboard counter,
 * free-ruby button and sale or trial icons, all from the injected presentation, and routes button
 * clicks to presentation navigation calls. Start does the first full setup after injection and
 * subscribes to the free-ruby and sale-event notifications. OnEnable refreshes the ruby, sale and
 * counter state each time the menu is shown again. Clicks come from NGUI's generic event handler,
 * which is subscribed in OnEnable and removed in OnDisable.
 */
using UnityEngine;

namespace View.MenuScreen
{
	public class MenuScreenView : MonoBehaviour 
	{
		public GameObject titleScreenButton;
		public GameObject startGameButton;
		public GameObject missionGoalsScreenButton;
		public GameObject freeCoinsButton;
		public GameObject upgradesButton;
		public GameObject cutlassScreenButton;
		public GameObject characterSelectButton;
		public GameObject projectileSelectButton;
		public GameObject gunSelectButton;
		public GameObject coinsStoreButton;
		public GameObject dailyChallengeButton;
		public GameObject treasureButton;
		public GameObject weeklyChallengeButton;
		public GameObject mysteryBoxButton;
		public GameObject freeRubyButton;

		/// <summary>
		/// Also handed to the presentation in Start; tapping it opens character select, the same as
		/// characterSelectButton.
		/// </summary>
		public GameObject playerCharacter;

		public GameObject highScore;
		public GameObject dailyChallengeNewContent;
		public GameObject playerCharactersNewContent;
		public GameObject cutlassNewContent;
		public GameObject projectilesNewContent;
		public GameObject gunsNewContent;
		public GameObject treasureNewContent;
		public GameObject weeklyScoreBoardNewContent;
		public GameObject weeklyScoreBoardCountHolder;
		public GameObject weeklyScoreBoardCount;

		public GameObject softCurrencySale;
		public GameObject premiumCurrencySale;
		public GameObject playerCharacterSale;
		public GameObject playerCharacterTrial;
		public GameObject cutlassSale;
		public GameObject cutlassTrial;
		public GameObject gunSale;
		public GameObject gunTrial;
		public GameObject projectileSale;
		public GameObject projectileTrial;


		private UILabel missionsSetLabel;
		private UILabel highScoreLabel;
		private UILabel weeklyScoreBoardLabel;
		
		[IoC.Inject]
		public MenuScreenPresentation presentation { private get; set; }
		
		public void Start()
		{
			// presentation is set only by injection, so SetUpLabels and every later step depend on
			// this call coming first.
			MonoInjection.Inject ( this );
			SetUpLabels ();
			
			presentation.playerCharacter = playerCharacter;
			presentation.RegisterPropertyUpdate ( presentation.freeRubyPropertyChanged, DisplayFreeRuby );
			presentation.RegisterPropertyUpdate ( presentation.saleEventPropertyChanged, DisplaySaleEventIcons );
			
			// The free-coins button is decided once here and is not refreshed on later enables.
			bool displayFreeCoinsButton = presentation.DisplayFreeCoinsButton();
			freeCoinsButton.SetActive ( displayFreeCoinsButton );
			NewContentUpdate();
			DisplayFreeRuby ();
			DisplaySaleEventIcons ();

			PopingButtonUtil.Pop (startGameButton);
			PopingButtonUtil.Pop (freeRubyButton);
		}
		
		public void OnEnable()
		{	
			UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
			
			// On first activation OnEnable runs before Start, when injection has not happened yet.
			// The refresh is skipped then, and Start does the initial setup.
			if(presentation != null)
			{
				// PirateSetUp runs on each re-enable but is not called from Start.
				presentation.PirateSetUp();
				DisplayFreeRuby ();
				DisplaySaleEventIcons ();
				DisplayWeeklyScoreBoardCounter();
			}
		}

		private void SetUpLabels()
		{
			highScoreLabel = highScore.GetComponent<UILabel> ();
			highScoreLabel.text = presentation.GetHighScore ();
			weeklyScoreBoardLabel = weeklyScoreBoardCount.GetComponent<UILabel>();
			// Writes the counter once here; DisplayWeeklyScoreBoardCounter rewrites it only when
			// the count is positive.
			weeklyScoreBoardLabel.text = presentation.weeklyScoreBoardNofiticationCount.ToString();
		}

		
		private void OnClickDelegate ( GameObject obj )
		{
			// The hit is the object under the current touch rather than the obj argument, and each
			// button is tested with its own if.
			if ( UICamera.currentTouch.current != null )
			{
				GameObject hit = UICamera.currentTouch.current;
				
				if ( hit == titleScreenButton ) 
				{
					presentation.BackButton();
				}
				if ( hit == startGameButton )
				{
					presentation.StartGame();
				}
				if ( hit == missionGoalsScreenButton )
				{
					presentation.GoalScreen();
				}
				if ( hit == freeCoinsButton )
				{
					presentation.FreeCoinsScreen();
				}
				if ( hit == upgradesButton )
				{
					presentation.UpgradesScreen();
				}
				if ( hit == characterSelectButton || hit == playerCharacter )
				{
					presentation.CharacterSelectScreen();
				}
				if ( hit == projectileSelectButton )
				{
					presentation.ProjectileSelectScreen();
				}
				if ( hit == gunSelectButton )
				{
					presentation.GunSelectScreen();
				}
				if ( hit == cutlassScreenButton )
				{
					presentation.CutlassSelectScreen();
				}
				if ( hit == coinsStoreButton )
				{
					presentation.CoinsScreen();
				}
				if ( hit == dailyChallengeButton )
				{
					// The daily-challenge badge is hidden here before navigating, without waiting
					// for the presentation's flag to change.
					dailyChallengeNewContent.SetActive( false );
					presentation.DailyChallenge();
				}
				if ( hit == treasureButton )
				{
					presentation.TreasureScreen();
				}
				if ( hit == weeklyChallengeButton )
				{
					presentation.WeeklyChallengeScreen();
				}
				if ( hit == mysteryBoxButton )
				{
					presentation.BuyMysteryBoxScreen();
				}
				if ( hit == freeRubyButton )
				{
					presentation.FreeRubyButton();
				}
			}
		}

		/// <summary>
		/// Each badge mirrors one presentation flag. This runs only from Start, so only the weekly
		/// counter is refreshed again on re-enable.
		/// </summary>
		private void NewContentUpdate()
		{
			dailyChallengeNewContent.SetActive ( presentation.dailyChallengeNewContent );
			playerCharactersNewContent.SetActive ( presentation.playerCharacterNewContent );
			cutlassNewContent.SetActive ( presentation.cutlassNewContent );
			projectilesNewContent.SetActive ( presentation.projectilesNewContent );
			gunsNewContent.SetActive ( presentation.gunsNewContent );
			treasureNewContent.SetActive ( presentation.treasureNewContent );
			weeklyScoreBoardNewContent.SetActive ( presentation.weeklyScoreBoardNewContent );
			DisplayWeeklyScoreBoardCounter();
		}

		private void DisplayWeeklyScoreBoardCounter()
		{
			bool displayCount = false;

			// Example: a count of 3 shows the holder with "3"; a count of 0 hides the holder and
			// leaves the old label text.
			if(presentation.weeklyScoreBoardNofiticationCount > 0)
			{
				displayCount = true;
				weeklyScoreBoardLabel.text = presentation.weeklyScoreBoardNofiticationCount.ToString();
			}

			weeklyScoreBoardCountHolder.SetActive(displayCount);
		}

		private void DisplayFreeRuby()
		{
			// Runs from Start, on each re-enable and on every freeRubyPropertyChanged
			// notification.
			bool displayFreeRuby = presentation.DisplayFreeRuby();
			freeRubyButton.SetActive ( displayFreeRuby );
		}

		private void DisplaySaleEventIcons()
		{
			// Each sale or trial icon follows its own presentation query. This runs from Start, on
			// each re-enable and on every saleEventPropertyChanged notification.
			softCurrencySale.SetActive( presentation.SoftCurrencySale() );

			premiumCurrencySale.SetActive( presentation.PremiumCurrencySale() );

			playerCharacterSale.SetActive( presentation.PlayerCharacterSale() );
			playerCharacterTrial.SetActive( presentation.PlayerCharacterTrial() );

			cutlassSale.SetActive( presentation.CutlassSale() );
			cutlassTrial.SetActive( presentation.CutlassTrial() );

			gunSale.SetActive( presentation.GunSale() );
			gunTrial.SetActive( presentation.GunTrial() );

			projectileSale.SetActive( presentation.PlayerProjectileSale() );
			projectileTrial.SetActive( presentation.PlayerProjectileTrial() );
		}
		
		public void OnDisable()
		{
			// Pairs with the += in OnEnable so that repeated enables do not stack subscriptions.
			UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
		}
	}
}
