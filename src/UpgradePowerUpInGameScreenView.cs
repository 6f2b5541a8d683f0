/*
 * Fills the in-game upgrade dialog for the presentation's power-up: name, description, upgrade
 * cost, one matching image and a row of level stars. SetUp runs on Start, on every enable and
 * whenever the presentation reports powerUpValueChanged, and it rebuilds everything each time. The
 * last star then fades in and out until the upgrade is maxed, when the buy button gives way to the
 * max label. Buy and close clicks go straight to the presentation.
 */
using System.Collections.Generic;
using UnityEngine;

public class UpgradePowerUpInGameScreenView : View.AbstractView
{
    [IoC.Inject]
    public UpgradePowerUpInGameScreenPresentation presentation { private get; set; }

    public GameObject buyButtonHolder;
    public GameObject buyButton;
    public GameObject maxLabel;
    public GameObject closeButton;

    public GameObject powerUpName;
    public GameObject descriptionText;
    public GameObject amountText;
    public GameObject upgradeLevelHolder;
    public GameObject upgradeLevelFull;

    public GameObject enemiesDieOnOneHit;
    public GameObject coinArea;
    public GameObject coinMagnet;
    public GameObject playerProjectileBomb;
    public GameObject multiplier;
    public GameObject destoryBombsAndShields;


    private UILabel powerUpNameLabel;
    private UILabel amountLabel;
    private UILabel descriptionLabel;

    private List<GameObject> upgradeObjects;
    private GameObject lastStar;

    public override void Start()
    {
        base.Start();

        upgradeObjects = new List<GameObject>();
        presentation.RegisterPropertyUpdate(presentation.powerUpValueChanged, SetUp);
        SetUp();
    }

    public override void OnEnable()
    {
        base.OnEnable();
        SetUp();
    }

    private void SetUp()
    {
        // OnEnable can run before injection, so nothing is set up until presentation exists.
        if (presentation != null) 
        {
            // Reset on every SetUp; StarFlash hides the buy button again if the upgrade is at max.
            buyButtonHolder.SetActive(true);
            maxLabel.SetActive(false);
            SetUpLabels();
            SetUpAmount();
            SetUpImage();
            SetUpLevel();
            StarFlash();
        }
    }

    private void SetUpLabels()
    {
        powerUpNameLabel = powerUpName.GetComponent<UILabel>();
        powerUpNameLabel.text = presentation.GetName();

        descriptionLabel = descriptionText.GetComponent<UILabel>();
        descriptionLabel.text = presentation.GetDescription();

        amountLabel = amountText.GetComponent<UILabel>();
        amountLabel.text = presentation.GetUpgradeCost().ToString();      
    }

    private void SetUpAmount()
    {
        int currentAmount = presentation.GetUpgradeCost();
        amountLabel = amountText.GetComponent<UILabel>();
        amountLabel.text = currentAmount.ToString();

    }

    private void SetUpImage()
    {
        // All six images are hidden, then only the one matching the power-up is shown; any other
        // value leaves none visible.
        enemiesDieOnOneHit.SetActive(false);
        coinArea.SetActive(false);
        coinMagnet.SetActive(false);
        playerProjectileBomb.SetActive(false);
        multiplier.SetActive(false);
        destoryBombsAndShields.SetActive(false);

        switch (presentation.powerUp)
        {
            case (PowerUp.EnemiesDieOnOneHit):
                enemiesDieOnOneHit.SetActive(true);
                break;

            case (PowerUp.CoinArea):
                coinArea.SetActive(true); 
                break;

            case (PowerUp.CoinMagnet):
                coinMagnet.SetActive(true); 
                break;

            case (PowerUp.PlayerProjectileBomb):
                playerProjectileBomb.SetActive(true); 
                break;

            case (PowerUp.Multiplier):
                multiplier.SetActive(true); 
                break;

            case (PowerUp.DestoryBombsAndShields):
                destoryBombsAndShields.SetActive(true); 
                break;
        }
    }

    protected override void OnClick(GameObject hit)
    {
        if(hit == buyButton)
        {
            presentation.BuyButton();
        }

        if (hit == closeButton)
        {
            presentation.CloseButton();
        }
    }

    private void SetUpLevel()
    {
        // Stars sit at -5 + 27 * i, giving -5, 22, 49 and so on.
        float startPosition = -5f;
        float posOffset = 27f;

        foreach (GameObject upgradeObject in upgradeObjects)
        {
            Destroy(upgradeObject);
        }

        upgradeObjects.Clear();

        // Cleared so lastStar ends as the rightmost star of this build.
        lastStar = null;
        int i = 0;
        for (i = 0; i < 6; i++)
        {
            GameObject newStar = CreateLevelObject(i);
            if (newStar != null)
            {
                lastStar = newStar;
                upgradeObjects.Add(newStar);
                newStar.SetActive(true);
                newStar.transform.parent = upgradeLevelHolder.transform;
                float pos = startPosition + (posOffset * i);
                newStar.transform.localPosition = new Vector3(pos, 0f, 0f);

                UISprite uiSprite = newStar.GetComponent<UISprite>();
                uiSprite.MakePixelPerfect();
            }
            else
            {
                break;
            }
        }
    }

    private GameObject CreateLevelObject(int position)
    {
        GameObject newStar = null;
        int powerUpUpgardeIndex = (int)presentation.GetPowerUpUpgrade();

        // Unlike the in-game bar, slots up to and including the upgrade level get a star. Example:
        // level 2 gives stars in slots 0, 1 and 2.
        if (position <= powerUpUpgardeIndex)
        {
            newStar = (GameObject)Instantiate(upgradeLevelFull);
        }
        return newStar;
    }

    private void StarFlash()
    {
        if (!presentation.IsMaxUpgrade())
        {
            // Fades lastStar to transparent over a second, back to opaque, then calls itself,
            // looping while the upgrade is not at max.
            TweenAlpha.Begin(lastStar, 1F, 0f).onFinished = delegate(UITweener tween)
            {
                TweenAlpha.Begin(lastStar, 1F, 1f).onFinished = delegate(UITweener tween2)
                {
                    StarFlash();
                };
            };
        }
        else
        {
            buyButtonHolder.SetActive(false);
            maxLabel.SetActive(true);
        }
    }
}
