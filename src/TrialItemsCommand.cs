/*
 * Marks as on trial every item named in the four trial collections of saleEventsModel that the
 * player does not own. SaleEventsController runs it on SALE_EVENTS_DATA_SORTED, which
 * SortSaleEventsCommand sends right after the owned-item cleanup broadcast. It only ever sets
 * trial to true; ExpiredSaleEventTrialCommand clears it when a trial runs out.
 */
using IoC;

public class TrialItemsCommand : Command.ICommand
{
    [Inject] public SaleEventsModel saleEventsModel { private get; set; }
    [Inject] public PlayerCharactersModel playerCharactersModel { private get; set; }
    [Inject] public PlayerCutlassModel playerCutlassModel { private get; set; }
    [Inject] public PlayerGunModel playerGunModel { private get; set; }
    [Inject] public PlayerProjectileModel playerProjectileModel { private get; set; }

	public void Execute()
	{
		// Only the character model is checked before all four kinds are used; a root that sets up
		// no characters (the title) leaves it empty.
		if (playerCharactersModel != null && playerCharactersModel.GetAllPlayerCharacters().Count > 0)
		{
		    PlayerCharacter();
            PlayerCutlass();
            PlayerGun();
            PlayerProjectile();
        }
    }

    private void PlayerCharacter()
    {
        foreach (var items in saleEventsModel.characterTrial)
        {
            Backend.Shared.Model.SaleEvent sale = items.Value;
            // The type comes from the sale's itemType, not the dictionary key. Enum.Parse throws
            // on a name that is not a member, but entries stored by SortSaleEventsCommand already
            // passed IsDefined for this enum.
            PlayerCharacterType type = (PlayerCharacterType) System.Enum.Parse(typeof (PlayerCharacterType), sale.itemType, true);
            PlayerCharacter playerItem = playerCharactersModel.GetPlayerCharacter(type);

            // An owned item keeps its trial flag unchanged.
            if (!playerItem.isOwned)
            {
                playerItem.trial = true;
            }
        }
    }
    
    private void PlayerCutlass()
    {
        foreach (var items in saleEventsModel.cutlassTrial)
        {
            Backend.Shared.Model.SaleEvent sale = items.Value;
            PlayerCutlassType type = (PlayerCutlassType) System.Enum.Parse(typeof (PlayerCutlassType), sale.itemType, true);
            PlayerCutlass playerItem = playerCutlassModel.GetPlayerCutlass(type);

            if (!playerItem.isOwned)
            {
                playerItem.trial = true;
            }
        }
    }

    private void PlayerGun()
    {
        foreach (var items in saleEventsModel.gunTrial)
        {
            Backend.Shared.Model.SaleEvent sale = items.Value;
            PlayerGunType type = (PlayerGunType) System.Enum.Parse(typeof (PlayerGunType), sale.itemType, true);
            PlayerGun playerItem = playerGunModel.GetPlayerGun(type);

            if (!playerItem.isOwned)
            {
                playerItem.trial = true;
            }
        }
    }

    private void PlayerProjectile()
    {
        foreach (var items in saleEventsModel.projectileTrial)
        {
            Backend.Shared.Model.SaleEvent sale = items.Value;
            PlayerProjectileType type = (PlayerProjectileType) System.Enum.Parse(typeof (PlayerProjectileType), sale.itemType, true);
            PlayerProjectile playerItem = playerProjectileModel.GetPlayerProjectiles(type);

            if (!playerItem.isOwned)
            {
                playerItem.trial = true;
            }
        }
    }
}
