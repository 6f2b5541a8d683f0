/*
 * Shows the running timed power-up: a shrinking bar, its icon, and a row of stars for the
 * power-up's upgrade level. Messenger events drive it: activation shows the UI and refills the
 * bar, POWER_UP_LENGTH stores the duration that time updates divide by, ENDING_SOON starts
 * flashing, and deactivation empties and hides it. Stars are rebuilt on every show, enable and
 * upgrade change. The upgrade button broadcasts an in-game upgrade request, and a one-time pointer
 * tutorial can point to it.
 */
using System.Collections.Generic;
using UnityEngine;

public class PowerUpView : View.AbstractView
{
    [IoC.Inject]
    public PowerUpModel powerUpModel { private get; set; }

    [IoC.Inject]
    public PowerUpUpgradeModel powerUpUpgradeModel { private get; set; }

    [IoC.Inject]
    public TutorialModel tutorialModel { private get; set; }

    [IoC.Inject]
    public GameStateModel gameStateModel { private get; set; }

    public GameObject barUI;
    public GameObject iconUI;
    public GameObject backgroundUi;
    public GameObject upgradeButton;
    public GameObject upgradeButtonHolder;
    public GameObject singleUseBackground;
    public GameObject upgradeLevelHolder;
    public GameObject upgradeLevelFull;
    public GameObject tutorialHolder;
    public GameObject pointer;

    private float widthScale;
    private int powerUpLengthInSeconds;

    private List<GameObject> upgradeObjects;
    private GameObject lastStar;

    public override void Start()
    {
        base.Start();
        // The bar's full width is read only once, so later reads of a shrunk bar don't replace it.
        if (widthScale == 0)
        {
            widthScale = barUI.transform.localScale.x;
        }

        // Must exist before SetUpLevel, which destroys the old stars listed here.
        upgradeObjects = new List<GameObject>();

        Messenger.AddListener(MessengerEvents.POWER_UP_ACTIVATE, StartPowerUp);
        Messenger.AddListener<string>(MessengerEvents.POWER_UP_ICON, CreateIcon);
        Messenger.AddListener<int>(MessengerEvents.POWER_UP_LENGTH, SetPowerUpLength);
        Messenger.AddListener<float>(MessengerEvents.POWER_UP_TIME_UPDATE, TimeUpdate);
        Messenger.AddListener(MessengerEvents.POWER_UP_DEACTIVATE, FinishPowerUp);
        Messenger.AddListener<PowerUp>(MessengerEvents.POWER_UP_UPGRADE_UPDATED, PowerUpIncrease);
        Messenger.AddListener(MessengerEvents.POWER_UP_ENDING_SOON, FlashBar);

        tutorialHolder.SetActive(false);
        SetActiveUI(false);
        SetUpLevel();
    }

    public override void OnEnable()
    {
        base.OnEnable();
        // OnEnable can run before Start on the first enable, so levels are rebuilt only once the
        // model has been injected.
        if (powerUpModel != null)
        {
            SetUpLevel();
        }
    }

    private void PowerUpIncrease(PowerUp powerUp)
    {
        SetUpLevel();
    }

    private void StartPowerUp()
    {
        SetActiveUI(true);
        gameObject.SetActive(true);
        // Restores the full width for the new power-up.
        Vector3 scaleValue = barUI.transform.localScale;
        barUI.transform.localScale = new Vector3(widthScale, scaleValue.y, scaleValue.z);                   
    }

    private void CreateIcon(string iconType)
    {
        UISprite sprite = iconUI.GetComponent<UISprite>();
        sprite.spriteName = iconType;
        // MakePixelPerfect sizes the sprite to its native pixels, then the scale is halved.
        sprite.MakePixelPerfect();
        Vector3 scale = sprite.transform.localScale / 2f;
        sprite.transform.localScale = scale;
    }

    private void SetPowerUpLength(int value)
    {
        powerUpLengthInSeconds = value;
    }

    private void TimeUpdate(float timeTaken)
    {
        SetProgressBarWidth(timeTaken);
    }

    private void SetProgressBarWidth(float timeTaken)
    {
        // Width is full minus (full / length) * elapsed. Example: full 200, length 10 seconds and
        // 4 seconds taken give 120. This relies on POWER_UP_LENGTH having set the length first.
        float width = (widthScale - ((widthScale / powerUpLengthInSeconds) * timeTaken));
        Vector3 scale = barUI.transform.localScale;
        barUI.transform.localScale = new Vector3(width, scale.y, scale.z);

        // Widths under 1 are pinned at 0.1, which also ends Flashing.
        if (barUI.transform.localScale.x < 1f)
        {
            barUI.transform.localScale = new Vector3(0.1f, scale.y, scale.z);
        }
    }

    private void FlashBar()
    {	
        // Run through Coroutiner because Flashing deactivates this object, and Unity stops an
        // object's own coroutines when it goes inactive.
        Coroutiner.StartCoroutine(Flashing());

    }

    private System.Collections.IEnumerator Flashing()
    {
        // While the bar is wider than 1, every 0.2 seconds this toggles the whole object's
        // visibility and schedules itself again; it ends once the bar is 1 or narrower.
        if (barUI.transform.localScale.x > 1f)
        {
            yield return new WaitForSeconds(0.2f);
            bool active = gameObject.activeSelf ? false : true;
            gameObject.SetActive(active);
            Coroutiner.StartCoroutine(Flashing());
        }
    }

    private void FinishPowerUp()
    {            
        Vector3 scale = barUI.transform.localScale;
        // Emptied to 0.1 so any Flashing loop stops at its next check.
        barUI.transform.localScale = new Vector3(0.1f, scale.y, scale.z);
        SetActiveUI(false);
    }

    private void SetActiveUI(bool value)
    {
        barUI.SetActive(value);
        iconUI.SetActive(value);
        backgroundUi.SetActive(value);
        upgradeLevelHolder.SetActive(value);
        upgradeButton.SetActive(value);
        singleUseBackground.SetActive(value);

        // When showing, the upgrade button and stars appear only for a timed power-up with slow
        // down not in use; otherwise the single-use background replaces them.
        if (value)
        {
            SetUpLevel();
            PowerUp powerUpInUse = powerUpModel.GetPowerUpInUse();

            if (powerUpInUse != PowerUp.None && powerUpModel.slowDown == PowerUpInUse.NotInUse)
            {
                PowerUpTutorial();
                PopingButtonUtil.Pop(upgradeButtonHolder);
                upgradeButton.SetActive(true);
                singleUseBackground.SetActive(false);
                upgradeLevelHolder.SetActive(true);
            }
            else
            {
                upgradeButton.SetActive(false);
                singleUseBackground.SetActive(true);
                upgradeLevelHolder.SetActive(false);
            }
        }
    }

    private void SetUpLevel()
    {
        // Stars are laid at -4.5 + 26.5 * i, so slot 0 is at -4.5, slot 1 at 22 and slot 2 at
        // 48.5.
        float startPosition = -4.5f;
        float posOffset = 26.5f;

        foreach (GameObject upgradeObject in upgradeObjects)
        {
            Destroy(upgradeObject);
        }

        upgradeObjects.Clear();

        // At most six stars; the loop stops at the first slot with no star.
        for (int i = 0; i < 6; i++)
        {
            GameObject newStar = CreateLevelObject(i, powerUpModel.GetPowerUpInUse());
            if (newStar != null)
            {
                upgradeObjects.Add(newStar);
                newStar.SetActive(true);
                newStar.transform.parent = upgradeLevelHolder.transform;
                float pos = startPosition + (posOffset * i);
                newStar.transform.localPosition = new Vector3(pos, 0f, 0f);

                UISprite uiSprite = newStar.GetComponent<UISprite>();
                uiSprite.MakePixelPerfect();
            } else
            {
                break;
            }
        }
    }

    private GameObject CreateLevelObject(int position, PowerUp powerUp)
    {
        GameObject newStar = null;
        int powerUpUpgardeIndex = (int)powerUpUpgradeModel.GetPowerUpUpgrade(powerUp);
        
        // Stars fill the slots below the upgrade level. Example: level 2 gives stars in slots 0
        // and 1.
        if (position < powerUpUpgardeIndex)
        {
            newStar = (GameObject)Instantiate(upgradeLevelFull);
        } 

        return newStar;
    }

    private void PowerUpTutorial()
    {
        // Shown once, because the flag is cleared before the coroutine starts, and only outside
        // the main tutorial after at least three sessions.
        if (tutorialModel.displayInGameUpgradePowerUpTutorial 
            && !tutorialModel.playTutorial
            && gameStateModel.gameSessionsSinceUpdate >= 3)
        {
            tutorialModel.displayInGameUpgradePowerUpTutorial = false;
            Coroutiner.StartCoroutine(PlayTutorial());
        }
    }

    System.Collections.IEnumerator PlayTutorial()
    {
        // Waits two seconds, then pauses the game and shows the pointer.
        yield return new WaitForSeconds(2f);
        Messenger.Broadcast(MessengerEvents.PAUSE_GAME);
        tutorialHolder.SetActive(true);
        AnimatePointer();
    }


    private void AnimatePointer()
    {
        Vector3 startPos = pointer.transform.localPosition;
        Vector3 newPos = new Vector3(startPos.x - 0.18f, startPos.y - 0.18f, startPos.z); 
        // Moves the pointer 0.18 down on both local axes over one second and back, then repeats
        // through the finish callbacks.
        TweenPosition.Begin(pointer, 1F, newPos).onFinished = delegate(UITweener tweener)
        {
            TweenPosition.Begin(pointer, 1F, startPos).onFinished = delegate(UITweener tweener2)
            {
                AnimatePointer();
            };
        };
    }

    protected override void OnClick(GameObject hit)
    {
        // Ignored during the main tutorial and when no timed power-up runs; a click also hides the
        // upgrade tutorial.
        if (hit == upgradeButton && !tutorialModel.playTutorial)
        {
            PowerUp powerUpToUpgrade = powerUpModel.GetPowerUpInUse();
            
            if (powerUpToUpgrade != PowerUp.None)
            {
                tutorialHolder.SetActive(false);
                Messenger.Broadcast<PowerUp>(MessengerEvents.UPGRADE_POWER_UP_IN_GAME, powerUpToUpgrade);
            }
        }
    }
}
