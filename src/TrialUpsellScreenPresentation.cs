/*
 * Presents a one-time discounted offer for an item the player has been trialling. On TRIAL_UP_SELL
 * it resolves the trial item's type string against the character, cutlass, gun and projectile
 * enums to load the item and its default cost, works out a whole-number discount percentage, and
 * shows the screen after a short delay with useTrialPrice switched on. Buying broadcasts the
 * matching PURCHASE_ message; both buying and closing hide the screen, which clears useTrialPrice
 * again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using IoC;

public class TrialUpsellScreenPresentation : AbstractPresentation, IInitialize
{
    [Inject]
    public SaleEventsModel saleEventsModel { private get; set; }
    [Inject]
    public PlayerCharactersModel playerCharactersModel { private get; set; }
    [Inject]
    public PlayerCutlassModel playerCutlassModel { private get; set; }
    [Inject]
    public PlayerGunModel playerGunModel { private get; set; }
    [Inject]
    public PlayerProjectileModel playerProjectileModel { private get; set; }
    [Inject]
    public PaymentModel paymentModel { private get; set; }

    /// <summary>
    /// Which of the four item fields below CalculateValues last filled; the Get preview methods and
    /// BuyButton act only on that one.
    /// </summary>
    private TrialItemType trialItemType;
    private InternalPaymentType paymentType;
    /// <summary>
    /// The item's default cost, before any trial pricing.
    /// </summary>
    private int orginalValue;
    /// <summary>
    /// Discount off orginalValue, rounded to an int; zero or below means no discount is shown.
    /// </summary>
    private int percentage;

    private PlayerCharacter playerCharacter;
    private PlayerCutlass playerCutlass;
    private PlayerGun playerGun;
    private PlayerProjectile playerProjectile;

    #region Implementation of IInitialize
    public void OnInject ()
    {
        Messenger.AddListener("TRIAL_UP_SELL", Display);
    }
    #endregion

    /// <summary>
    /// CalculateValues runs in this same call, while the screen itself appears only after the
    /// coroutine's 0.1-second wait, so the values are in place before display.
    /// </summary>
    private void Display ()
    {
        Coroutiner.StartCoroutine(DisplayDelay());
        CalculateValues();
    }

    protected IEnumerator DisplayDelay()
    {
        // The offer is staged over the menu screen, so any other current screen is replaced by the
        // menu first.
        if (screenModel.currentScreen != screenModel.menuScreen)
        {
            Messenger.Broadcast("MENU_SCREEN");
        }
        yield return new WaitForSeconds(0.1f);
        // Trial pricing is switched on only as the screen is about to show, and HideScreen
        // switches it off again.
        saleEventsModel.useTrialPrice = true;
        DisplayScreen();

    }

    protected override void HideScreen()
    {
        saleEventsModel.useTrialPrice = false;
        base.HideScreen();
    }

    #region Overrides of AbstractPresentation
    protected override void SetScreen ()
    {
        analyticsScreen = "TRIAL_UP_SELL";
        screen = screenModel.trialUpsellScreen;
    }
    #endregion

    private void CalculateValues ()
    {
        // Each check below runs on its own; if the string names a member of more than one enum,
        // the last matching block wins. If none matches, the fields keep values from the previous
        // call.
        string itemType = saleEventsModel.trailItem.itemType;

        if (Enum.IsDefined(typeof(PlayerCharacterType), itemType))
        {
            // IsDefined has already matched the name exactly, so the case-insensitive Parse only
            // converts it.
            PlayerCharacterType type = (PlayerCharacterType) Enum.Parse(typeof (PlayerCharacterType), itemType, true);
            playerCharacter = playerCharactersModel.GetPlayerCharacter(type);
            orginalValue = playerCharacter.defaultCost;
            paymentType = playerCharacter.paymentType;
            trialItemType = TrialItemType.Character;
        }

        if (Enum.IsDefined(typeof(PlayerCutlassType), itemType))
        {
            PlayerCutlassType type = (PlayerCutlassType) Enum.Parse(typeof (PlayerCutlassType), itemType, true);
            playerCutlass = playerCutlassModel.GetPlayerCutlass(type);
            orginalValue = playerCutlass.defaultCost;
            paymentType = playerCutlass.paymentType;
            trialItemType = TrialItemType.Cutlass;
        }

        if (Enum.IsDefined(typeof(PlayerGunType), itemType))
        {
            PlayerGunType type = (PlayerGunType) Enum.Parse(typeof (PlayerGunType), itemType, true);
            playerGun = playerGunModel.GetPlayerGun(type);
            orginalValue = playerGun.defaultCost;
            paymentType = playerGun.paymentType;
            trialItemType = TrialItemType.Gun;
        }

        if (Enum.IsDefined(typeof(PlayerProjectileType), itemType))
        {
            PlayerProjectileType type = (PlayerProjectileType) Enum.Parse(typeof (PlayerProjectileType), itemType, true);
            playerProjectile = playerProjectileModel.GetPlayerProjectiles(type);
            orginalValue = playerProjectile.defaultCost;
            paymentType = playerProjectile.paymentType;
            trialItemType = TrialItemType.Projectile;
        }

        int newValue = saleEventsModel.trailItem.oneTimeValue;

        // Example: original 300 and one-time value 199 give 100 - 66.33 = 33.67, which
        // Convert.ToInt32 rounds to 34; a one-time value equal to or above the original gives 0 or
        // less.
        double per = 100 - (newValue/(double)orginalValue)*100;

        percentage = Convert.ToInt32(per);
    }

    public GameObject GetPlayerCharacter()
    {
        if (trialItemType == TrialItemType.Character)
        {
            string resource = playerCharacter.resource;
            GameObject temp = Resources.Load(resource) as GameObject;
            GameObject playerCharacterObject = MonoBehaviour.Instantiate(temp) as GameObject;
            // The pistol objects are reached through the component before that component is
            // destroyed, leaving a bare preview model without pistol or cork.
            PlayerCharacterObject charcterObject =
                playerCharacterObject.GetComponent<PlayerCharacterObject>();
            GameObject.Destroy(charcterObject.pistol);
            GameObject.Destroy(charcterObject.pistolCork);
            GameObject.Destroy(charcterObject);
            return playerCharacterObject;
        }
        return null;
    }

    public GameObject GetPlayerCutlass()
    {
        if (trialItemType == TrialItemType.Cutlass)
        {
            string resource = playerCutlass.resource;
            GameObject temp = Resources.Load(resource) as GameObject;
            GameObject playerCharacterObject = MonoBehaviour.Instantiate(temp) as GameObject;
            return playerCharacterObject;
        }
        return null;
    }

    public GameObject GetPlayerGun()
    {
        if (trialItemType == TrialItemType.Gun)
        {
            string resource = playerGun.resource;
            GameObject temp = Resources.Load(resource) as GameObject;
            GameObject playerCharacterObject = MonoBehaviour.Instantiate(temp) as GameObject;
            return playerCharacterObject;
        }
        return null;
    }

    public GameObject GetPlayerProjectile()
    {
        if (trialItemType == TrialItemType.Projectile)
        {
            string resource = playerProjectile.resource;
            GameObject temp = Resources.Load(resource) as GameObject;
            GameObject playerCharacterObject = MonoBehaviour.Instantiate(temp) as GameObject;
            return playerCharacterObject;
        }
        return null;
    }

    public string BuyNowText()
    {
        string returnValue;
        // A positive percentage fills the discount text's placeholder, e.g. with 34; otherwise the
        // plain buy text is used.
        if (percentage > 0)
        {
            string per = percentage.ToString();
            string temp = Localization.instance.Get("trialBuyNowDiscount"); 
            returnValue = string.Format(temp, per );
        }
        else
        {
            returnValue = Localization.instance.Get("trialBuyNow");
        }
        return returnValue;
    }

    public int OriginalAmount()
    {
        return orginalValue;
    }

    public int NewAmount()
    {
        return saleEventsModel.trailItem.oneTimeValue;
    }

    public InternalPaymentType GetPaymentType()
    {
        return paymentType;
    }

    public bool IsDiscount()
    {
        return percentage > 0;
    }

    public void BuyButton()
    {
        switch (trialItemType)
        {
            case TrialItemType.Character:
                Messenger.Broadcast<PlayerCharacter>("PURCHASE_CHARACTER", playerCharacter);
                break;
            case TrialItemType.Cutlass:
                Messenger.Broadcast<PlayerCutlass>("PURCHASE_CUTLASS", playerCutlass);
                break;
            case TrialItemType.Gun:
                Messenger.Broadcast<PlayerGun>("PURCHASE_GUN", playerGun);
                break;
            case TrialItemType.Projectile:
                Messenger.Broadcast<PlayerProjectile>("PURCHASE_PROJECTILE", playerProjectile);
                break;
        }
        // HideScreen runs after the purchase broadcast, switching useTrialPrice off.
        HideScreen();
    }

    public void CloseButton()
    {
        // Closing without buying rebuilds the player and saves account data before hiding.
        Messenger.Broadcast("CREATE_PLAYER");
        Messenger.Broadcast("SET_USER_ACCOUNT_DATA");
        HideScreen();
    }
}
