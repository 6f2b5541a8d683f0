/*
 * Shows the single-use power-up buttons in a grid. At game start the three start-of-game buttons
 * (area skip, score bonus, ultra area skip) are shown, unless the tutorial is playing. Once an
 * area ends or one of them is used, RemoveFromScreen swaps them for the in-game ones (clear area,
 * slow down, cutlass). Messenger events drive that swap, the grey overlays that block in-game
 * buttons while a power-up runs or an area moves, and the label refreshes. A click spends a
 * power-up by broadcasting its event or, with none left, opens the buy screen; PositionGrid shifts
 * the grid by the number of hidden buttons, and Update shrinks the start buttons' loading bars
 * over six seconds.
 */
using System.Collections;
using UnityEngine;

public class PowerUpSingleUseView : View.AbstractView
{
    /// <summary>
    /// Seconds over which ScaleBar shrinks a loading bar from its captured height to zero, counted
    /// from the time stored in GameStarted.
    /// </summary>
    private const int POWER_UP_TIME_BEFORE_REMOVE = 6;
    /// <summary>
    /// How many times slow down and clear area can each be used in this view before their button is
    /// no longer shown.
    /// </summary>
    private const int SPECIAL_SINGLE_USE_LIMIT = 3;

    [IoC.Inject]
    public PowerUpSingleUseModel powerUpSingleUseModel { private get; set; }

    [IoC.Inject]
    public TutorialModel tutorialModel { private get; set; }

    [IoC.Inject]
    public GameStateModel gameStateModel { private get; set; }

    [IoC.Inject]
    public AreaModel areaModel { private get; set; }

    public GameObject grid;

    public GameObject areaSkipButton;
    public GameObject areaSkipHolder;
    public GameObject areaSkipAmount;
    public GameObject areaSkipLoadingBar;
    public GameObject areaSkipAddMore;

    public GameObject scoreBonusButton;
    public GameObject scoreBonusHolder;
    public GameObject scoreBonusAmount;
    public GameObject scoreBonusLoadingBar;
    public GameObject scoreBonusAddMore;

    public GameObject ultraAreaSkipButton;
    public GameObject ultraAreaSkipHolder;
    public GameObject ultraAreaSkipAmount;
    public GameObject ultraAreaSkipLoadingBar;
    public GameObject ultraAreaSkipAddMore;

    public GameObject cutlassHolder;
    public GameObject cutlassGreyOverlay;
    public GameObject cutlassButton;
    public GameObject cutlassAmount;
    public GameObject cutlassAddMore;

    public GameObject slowDownButton;
    public GameObject slowDownGreyOverlay;
    public GameObject slowDownHolder;
    public GameObject slowDownAddMore;

    public GameObject clearAreaButton;
    public GameObject clearAreaGreyOverlay;
    public GameObject clearAreaHolder;
    public GameObject clearAreaAddMore;

    private UILabel areaSkipLabel;
    private UILabel scoreBonusLabel;
    private UILabel ultraAreaSkipLabel;
    private UILabel cutlassLabel;

    /// <summary>
    /// Cleared after SPECIAL_SINGLE_USE_LIMIT uses; AddInGamePowerUps then skips the matching
    /// button.
    /// </summary>
    private bool canDisplaySlowdown = true;
    private bool canDisplayClearArea = true;

    /// <summary>
    /// False while the start-of-game buttons are up; RemoveFromScreen sets it true, which stops
    /// AddStartGamePowerUps from showing them and lets AddInGamePowerUps show the in-game buttons.
    /// </summary>
    private bool dontShowShipOrScore = false;
    /// <summary>
    /// Full bar heights, read once in GameStarted, that ScaleBar counts down from.
    /// </summary>
    private float areaSkipLoadingBarHeight;
    private float scoreBonusLoadingBarHeight;
    private float ultraAreaSkipLoadingBarHeight;

    /// <summary>
    /// True during the five-second wait after the cutlass finishes; PowerUpNotInUse leaves the
    /// overlays up while it is set.
    /// </summary>
    private bool coolDown = false;
    private bool gameStarted = false;
    /// <summary>
    /// Set by activation and area-skip events and cleared on deactivation; while true,
    /// DisplayGreyOverlay(false) leaves the overlays as they are.
    /// </summary>
    private bool powerUpInUse = false;

    /// <summary>
    /// Grid position before any shift, so PositionGrid always offsets from the same base instead of
    /// stacking offsets.
    /// </summary>
    private Vector3 startGridPosition;

    private int clearAreaCounter = 0;
    private int slowDownCounter = 0;


    /// <summary>
    /// Time.time when GameStarted ran; it stays -1 until then, and Update only uses it once
    /// gameStarted is true.
    /// </summary>
    private float time = -1;

    public override void Start()
    {
        base.Start();
        Debug.Log("PowerUpSingleUseView");
        GameStarted();
    }

    private void GameStarted()
    {
        Debug.Log("GameStarted");

        // Captured before any PositionGrid call so later shifts start from the layout position.
        startGridPosition = grid.transform.localPosition;

        // Every holder and add-more sprite is hidden first, so only what AddStartGamePowerUps
        // turns on is visible.
        HideButtons();
        gameStarted = true;
        dontShowShipOrScore = false;
        Listeners();
        SetUpLabels();
        // In-game buttons start greyed.
        DisplayGreyOverlay(true);
        AddStartGamePowerUps();

        // During the tutorial everything shown above is hidden again; TutorialComplete later calls
        // AddInGamePowerUps.
        if (tutorialModel.playTutorial)
        {
            HideButtons();
        }

        areaSkipLoadingBarHeight = areaSkipLoadingBar.transform.localScale.y;
        scoreBonusLoadingBarHeight = scoreBonusLoadingBar.transform.localScale.y;
        ultraAreaSkipLoadingBarHeight = scoreBonusLoadingBar.transform.localScale.y;
        // Start of the countdown that ScaleBar measures elapsed time from.
        time = Time.time;
    }

    private void Listeners()
    {
        // END_AREA_MOVEMENT swaps to the in-game buttons and may lift their overlays,
        // CLEAN_UP_AREA greys them again, and activation and area-skip events mark a power-up as
        // in use.
        Messenger.AddListener (MessengerEvents.END_AREA_MOVEMENT, RemoveFromScreenListener);
        Messenger.AddListener<AllowDropCoins>(MessengerEvents.CLEAN_UP_AREA, StartMovement);		             
        Messenger.AddListener(MessengerEvents.POWER_UP_CUTLASS_FINISH, CutlassCoolDown);
        Messenger.AddListener(MessengerEvents.TUTORIAL_COMPLETED, TutorialComplete);
        Messenger.AddListener(MessengerEvents.POWER_UP_ACTIVATE, PowerUpInUse);
        Messenger.AddListener(MessengerEvents.POWER_UP_SINGLE_USE_AREA_SKIP, PowerUpInUse);
        Messenger.AddListener(MessengerEvents.POWER_UP_DEACTIVATE, PowerUpNotInUse);
        Messenger.AddListener(MessengerEvents.POWER_UP_SINGLE_USE_UPDATED, PowerUpAmountUpdated);


    }

    private void SetUpLabels()
    {
        areaSkipLabel = areaSkipAmount.GetComponent<UILabel>();
        scoreBonusLabel = scoreBonusAmount.GetComponent<UILabel>();
        cutlassLabel = cutlassAmount.GetComponent<UILabel>();
        ultraAreaSkipLabel = ultraAreaSkipAmount.GetComponent<UILabel>();
        UpdateLabels();
    }

    private void UpdateLabels()
    {
        areaSkipLabel.text = GetSingleUseAmount(PowerUpSingleUse.AreaSkip);
        scoreBonusLabel.text = GetSingleUseAmount(PowerUpSingleUse.ScoreBonus).ToString();
        cutlassLabel.text = GetSingleUseAmount(PowerUpSingleUse.Cutlas);
        ultraAreaSkipLabel.text = GetSingleUseAmount(PowerUpSingleUse.UltraAreaSkip);
    }

    /// <summary>
    /// Returns the count as text, or an empty string when the model holds zero or less, so the
    /// label shows nothing.
    /// </summary>
    private string GetSingleUseAmount(PowerUpSingleUse powerUpSingleUse)
    {
        int amount = powerUpSingleUseModel.GetSingleUseAmount(powerUpSingleUse);
        if (amount > 0)
        {
            return amount.ToString();
        }

        return string.Empty;
    }

    private void HideButtons()
    {
        areaSkipHolder.SetActive(false);
        scoreBonusHolder.SetActive(false);
        ultraAreaSkipHolder.SetActive(false);
        cutlassHolder.SetActive(false);
        clearAreaHolder.SetActive(false);
        slowDownHolder.SetActive(false);

        areaSkipAddMore.SetActive(false);
        scoreBonusAddMore.SetActive(false);
        ultraAreaSkipAddMore.SetActive(false);
        cutlassAddMore.SetActive(false);
        clearAreaAddMore.SetActive(false);
        slowDownAddMore.SetActive(false);
    }

    private void AddStartGamePowerUps()
    {
        // displayingCount starts at all grid children and drops by one for each holder shown here,
        // leaving the number of empty slots PositionGrid offsets by. Example: six children with
        // all three shown leave 3.
        int displayingCount = grid.transform.childCount;
        // These three are shown only before RemoveFromScreen has run.
        if (!dontShowShipOrScore) {
            AddMoreButton(PowerUpSingleUse.AreaSkip, areaSkipAddMore);
            areaSkipHolder.SetActive (true);
            displayingCount--;

            AddMoreButton(PowerUpSingleUse.ScoreBonus, scoreBonusAddMore);
            scoreBonusHolder.SetActive (true);
            displayingCount--;
		
            AddMoreButton(PowerUpSingleUse.UltraAreaSkip, ultraAreaSkipAddMore);
            ultraAreaSkipHolder.SetActive (true);
            displayingCount--;
        }

        PositionGrid(displayingCount);
    }
		
    private void AddInGamePowerUps()
    {
        // Nothing is shown during the tutorial or while the start buttons are still up.
        if (!tutorialModel.playTutorial)
        {
			
            if (dontShowShipOrScore)
            {
                // Example: with six children and slow down used three times, only clear area and
                // cutlass are shown, so displayingCount ends at 4.
                int displayingCount = grid.transform.childCount;

                if (canDisplayClearArea)                {
                    AddMoreButton(PowerUpSingleUse.ClearArea, clearAreaAddMore);
                    clearAreaHolder.SetActive(true);
                    displayingCount--;
                }
                if (canDisplaySlowdown)
                {
                    AddMoreButton(PowerUpSingleUse.SlowDown, slowDownAddMore);
                    slowDownHolder.SetActive(true);
                    displayingCount--;
                }

                AddMoreButton(PowerUpSingleUse.Cutlas, cutlassAddMore);
                cutlassHolder.SetActive(true);
                displayingCount--;

                PositionGrid(displayingCount);
            }
        }
    }

    /// <summary>
    /// Shows the add-more sprite when none of that power-up is owned, so the button invites a
    /// purchase, and hides it otherwise.
    /// </summary>
    private void AddMoreButton(PowerUpSingleUse powerUp, GameObject sprite)
    {
        if (powerUpSingleUseModel.GetSingleUseAmount(powerUp) <= 0)
        {
            sprite.SetActive(true);
        }
        else
        {
            sprite.SetActive(false);
        }
    }

    private void PositionGrid(int displayingCount)
    {
        // Resetting first makes the result depend only on displayingCount. Example: cellWidth 100
        // and displayingCount 3 place the grid 300 units along x from its start position.
        grid.transform.localPosition = startGridPosition;
        UIGrid uiGrid = grid.GetComponent<UIGrid>();
        float xOffset = uiGrid.cellWidth * displayingCount;

        Vector3 position = grid.transform.localPosition;
        grid.transform.localPosition =  new Vector3(position.x + xOffset, position.y, position.z);
        uiGrid.Reposition();
    }

    private void TutorialComplete()
    {
        AddInGamePowerUps();
    }

    protected override void OnClick(GameObject hit)
    {
        // Clicks are ignored while the game is paused; each button is compared separately.
        if (gameStateModel.state != GameState.Paused)
        {
            if (hit == areaSkipButton)
            {
                AreaSkip();
            }

            if (hit == scoreBonusButton)
            {
                ScoreBonus();
            }

            if (hit == ultraAreaSkipButton)
            {		
                UltraAreaSkip();
            }

            if (hit == cutlassButton)
            {
                Cutlass();
            }

            if (hit == slowDownButton)
            {
                SlowDown();
            }

            if (hit == clearAreaButton)
            {
                ClearArea();
            }
        }

    }

    private void AreaSkip()
    {
        // With stock left, the use is broadcast and the start buttons swap out; with none, the buy
        // screen opens for this type.
        if (powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.AreaSkip) > 0)
        {
            Messenger.Broadcast (MessengerEvents.POWER_UP_SINGLE_USE_AREA_SKIP);
            // Passing false keeps the in-game overlays as they are.
            RemoveFromScreen (false);                                        
        }		
        else
        {
            Messenger.Broadcast<PowerUpSingleUse>(MessengerEvents.BUY_POWER_UP_SCREEN, PowerUpSingleUse.AreaSkip);
        }
    }

    private void ScoreBonus()
    {	
        if (powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.ScoreBonus) > 0)
        {
            Messenger.Broadcast (MessengerEvents.POWER_UP_SINGLE_USE_SCORE_BONUS);
            RemoveFromScreen (false);
        } 
        else
        {
            Messenger.Broadcast<PowerUpSingleUse>(MessengerEvents.BUY_POWER_UP_SCREEN, PowerUpSingleUse.ScoreBonus);
        }
    }

    private void UltraAreaSkip()
    {
        if (powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.UltraAreaSkip) > 0)
        {
            Messenger.Broadcast (MessengerEvents.POWER_UP_SINGLE_USE_ULTRA_AREA_SKIP);
            RemoveFromScreen (false);
        } 
        else
        {
            Messenger.Broadcast<PowerUpSingleUse>(MessengerEvents.BUY_POWER_UP_SCREEN, PowerUpSingleUse.UltraAreaSkip);
        }
    }


    private void Cutlass()
    {
        if (powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.Cutlas) > 0)
        {
            // The count is read again after the broadcast; if it has dropped to zero,
            // AddInGamePowerUps reruns so the add-more sprite appears.
            Messenger.Broadcast (MessengerEvents.POWER_UP_SINGLE_USE_CUTLASS);
            int cutlassAmount = powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.Cutlas);
            if (cutlassAmount <= 0)
            {
                AddInGamePowerUps();
            }
            cutlassLabel.text = GetSingleUseAmount(PowerUpSingleUse.Cutlas);
        }		
        else
        {
            Messenger.Broadcast<PowerUpSingleUse>(MessengerEvents.BUY_POWER_UP_SCREEN, PowerUpSingleUse.Cutlas);
        }
    }

    private void SlowDown()
    {
        if (powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.SlowDown) > 0)
        {
            Messenger.Broadcast (MessengerEvents.POWER_UP_SINGLE_USE_SLOW_DOWN);
            // Hidden at once; AddInGamePowerUps shows it again unless this was the third use, and
            // repositions the grid around it.
            slowDownHolder.SetActive(false);
            slowDownCounter++;
            if(slowDownCounter >= SPECIAL_SINGLE_USE_LIMIT)
            {
                canDisplaySlowdown = false;
            }
            AddInGamePowerUps ();
        }		
        else
        {
            Messenger.Broadcast<PowerUpSingleUse>(MessengerEvents.BUY_POWER_UP_SCREEN, PowerUpSingleUse.SlowDown);
        }
    }

    private void ClearArea()
    {
        if (powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.ClearArea) > 0)
        {
            Messenger.Broadcast (MessengerEvents.POWER_UP_CLEAR_CURRENT_AREA);
            clearAreaHolder.SetActive (false);
            // Example: the third use sets the counter to 3, equal to the limit, so
            // canDisplayClearArea becomes false and the button stays hidden.
            clearAreaCounter++;
            if(clearAreaCounter >= SPECIAL_SINGLE_USE_LIMIT)
            {
                canDisplayClearArea = false;
            }
            AddInGamePowerUps ();	
        } 
        else
        {
            Messenger.Broadcast<PowerUpSingleUse>(MessengerEvents.BUY_POWER_UP_SCREEN, PowerUpSingleUse.ClearArea);
        }			
    }

    /// <summary>
    /// Handler for END_AREA_MOVEMENT, the only caller that passes true.
    /// </summary>
    private void RemoveFromScreenListener()
    {
        RemoveFromScreen (true);
    }

    private void RemoveFromScreen (bool hideCutlasssOverlay)
    {
        dontShowShipOrScore = true;
        areaSkipHolder.SetActive (false);
        scoreBonusHolder.SetActive (false);
        ultraAreaSkipHolder.SetActive (false);
        // Overlays are lifted at area end, except in warp and daily challenge areas, where they
        // stay as they are.
        if (hideCutlasssOverlay && !areaModel.warpArea && !areaModel.dailyChallengeArea) {
            DisplayGreyOverlay (false);
        }
        AddInGamePowerUps ();
    }

    private void StartMovement(AllowDropCoins dropCoins)
    {
        DisplayGreyOverlay(true);
    }

    private void PowerUpInUse()
    {
        powerUpInUse = true;
        DisplayGreyOverlay(true);
    }

    private void PowerUpNotInUse()
    {
        powerUpInUse = false;
        // During the cutlass cooldown the overlays stay until CoolDown ends.
        if (!coolDown)
        {
            DisplayGreyOverlay(false);
        }
    }

    private void CutlassCoolDown()
    {
        coolDown = true;
        StartCoroutine(CoolDown());
    }

    IEnumerator CoolDown() 
    {
        // Slow down and clear area are ungreyed at once; the cutlass overlay waits the five
        // seconds, after which DisplayGreyOverlay(false) lifts all three unless a power-up is in
        // use.
        slowDownGreyOverlay.SetActive(false);
        clearAreaGreyOverlay.SetActive(false);
        yield return new WaitForSeconds(5f);
        coolDown = false;
        DisplayGreyOverlay(false);
    }

    private void DisplayGreyOverlay(bool value)
    {
        // True always greys all three; false ungreys them only when no power-up is in use.
        if (value)
        {
            cutlassGreyOverlay.SetActive(true);
            clearAreaGreyOverlay.SetActive(true);
            slowDownGreyOverlay.SetActive(true);                                  
        }
        else if(!powerUpInUse)
        {        
            cutlassGreyOverlay.SetActive(false);
            clearAreaGreyOverlay.SetActive(false);
            slowDownGreyOverlay.SetActive(false);                                                                     
        }

        // In boss areas clear area stays greyed whatever value is passed.
        if (areaModel.bossArea) {
            clearAreaGreyOverlay.SetActive (true);
        }
    }


    public void Update()
    {
        // Only bars whose bar and holder are both active are scaled, so scaling stops once
        // RemoveFromScreen hides the holders.
        if (gameStarted)
        {
            if (areaSkipLoadingBar.activeSelf && areaSkipHolder.activeSelf)
            {
                ScaleBar(areaSkipLoadingBar, areaSkipLoadingBarHeight);
            }

            if (scoreBonusLoadingBar.activeSelf && scoreBonusHolder.activeSelf)
            {
                ScaleBar(scoreBonusLoadingBar, scoreBonusLoadingBarHeight);
            }
            if (ultraAreaSkipLoadingBar.activeSelf && ultraAreaSkipHolder.activeSelf)
            {
                ScaleBar(ultraAreaSkipLoadingBar, ultraAreaSkipLoadingBarHeight);
            }
        }
    }

	
    private void ScaleBar(GameObject barUI, float heightScale)
    {
        // -(time - Time.time) is the seconds since GameStarted. Example: height 40 after 3 seconds
        // gives 40 - (40/6)*3 = 20; at 6 seconds it reaches 0.
        float scale = (heightScale - ((heightScale / POWER_UP_TIME_BEFORE_REMOVE) * -(time - Time.time)));
        Vector3 scaleValue = barUI.transform.localScale;
        barUI.transform.localScale = new Vector3(scaleValue.x, scale, scaleValue.z);

        // Any height under 1, including negatives after six seconds, is pinned at 0.1.
        if (barUI.transform.localScale.y < 1f)
        {
            barUI.transform.localScale = new Vector3(scaleValue.x, 0.1f, scaleValue.z);
        }
    }

    /// <summary>
    /// Refreshes buttons and labels after the stored amounts change. Both add methods run and each
    /// checks dontShowShipOrScore, so only the matching set is shown, though AddStartGamePowerUps
    /// repositions the grid either way.
    /// </summary>
    private void PowerUpAmountUpdated()
    {       
        if(powerUpSingleUseModel.GetSingleUseAmount(PowerUpSingleUse.Cutlas) > 0)
        {
            cutlassHolder.SetActive(true);
        }
        AddStartGamePowerUps();
        AddInGamePowerUps();
        UpdateLabels();
    }
}
