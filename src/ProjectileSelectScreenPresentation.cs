/*
 * Lets the player pick a projectile and buy locked ones. A PURCHASE_PROJECTILE message becomes a
 * MAKE_PAYMENT request whose callback is PROJECTILE_UNLOCKED, which this class also listens for;
 * on that reply it logs analytics, marks the projectile owned and selects it.
 */
using UnityEngine;
using IoC;

public class ProjectileSelectScreenPresentation : AbstractPresentation, IInitialize
{
    [Inject]
    public PlayerProjectileModel playerProjectileModel { private get; set; }
    [Inject]
    public PlayerModel playerModel { private get; set; }
	/// <summary>
	/// Holds the projectile between the payment request and its PROJECTILE_UNLOCKED reply, since
	/// the reply carries only payment details; a second purchase before the reply replaces it.
	/// </summary>
	private PlayerProjectile playerProjectile;


    #region Implementation of IInitialize
    public void OnInject ()
    {
        Messenger.AddListener("PROJECTILE_SELECT_SCREEN", DisplayScreen);
        Messenger.AddListener("ENCYCLOPEDIA_SCREEN", HideScreen);
        Messenger.AddListener("MENU_SCREEN", HideScreen);
		Messenger.AddListener("GET_COINS_SCREEN", HideScreen);
		Messenger.AddListener<PlayerProjectile>("PURCHASE_PROJECTILE", PurchaseProjectile);
		Messenger.AddListener<InternalPaymentDetails>("PROJECTILE_UNLOCKED", ProjectileUnlocked);
	}
    #endregion

    #region Public functions
    public void PlayerProjectileSelected (PlayerProjectile playerProjectile)
    {
        // When switching to a trial projectile, the current one is saved first as the non-trial
        // fallback; assigning the trial before this would save the trial itself.
        if (playerProjectile.trial)
        {
            playerModel.playerProjectileNoTrial = playerModel.playerProjectile;
        }
        playerModel.playerProjectile = playerProjectile;
		Messenger.Broadcast("CREATE_PLAYER");
        Messenger.Broadcast("SET_USER_ACCOUNT_DATA");
    }
    #endregion

    #region Overrides of AbstractPresentation
    protected override void SetScreen ()
    {
        analyticsScreen = "PROJECTILE_SELECT_SCREEN";
        screen = screenModel.projectileSelectScreen;
    }
    #endregion

    private void PurchaseProjectile (PlayerProjectile playerProjectile)
    {
        this.playerProjectile = playerProjectile;
		InternalPaymentDetails paymentDetails = new InternalPaymentDetails();
		paymentDetails.paymentAmount = playerProjectileModel.GetCost(playerProjectile.type);
		paymentDetails.paymentType = playerProjectile.paymentType;
        // The payment's data is the projectile's unlock token, not the projectile.
        paymentDetails.data = playerProjectile.unlockToken;
		paymentDetails.callbackMessage = "PROJECTILE_UNLOCKED";
		
		Messenger.Broadcast<InternalPaymentDetails>("MAKE_PAYMENT", paymentDetails);
    }

	private void ProjectileUnlocked (InternalPaymentDetails payment)
	{
		analytics.LogEventWihParams("PLAYER_PROJECTILE_PURCHASED", new string[] {playerProjectile.type.ToString()});
		playerProjectileModel.OwnProjectile(playerProjectile.type);
        PlayerProjectileSelected(playerProjectile);
	}
}
