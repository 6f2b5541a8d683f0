/*
 * For every owned projectile, gun, cutlass and character, passes the item's type to
 * saleEventsModel.DeleteExpiredSaleEvent twice: once with that kind's sale collection and once
 * with its trial collection. SortSaleEventsCommand broadcasts DELETE_OWNED_SALE_EVENTS_DATA after
 * it fills those collections, and SaleEventsController runs this command on that event. This
 * happens before SALE_EVENTS_DATA_SORTED reaches TrialItemsCommand.
 */
using IoC;

public class DeleteOwnedSaleEventsCommand : Command.ICommand
{
	[Inject] public SaleEventsModel saleEventsModel { private get; set; }
	[Inject] public PlayerProjectileModel playerProjectileModel { private get; set; }
	[Inject] public PlayerGunModel playerGunModel { private get; set; }
	[Inject] public PlayerCutlassModel playerCutlassModel { private get; set; }
	[Inject] public PlayerCharactersModel playerCharactersModel { private get; set; }

	public void Execute()
	{
		// Only the gun model is tested for null; when it is set, all four models are read.
		if (playerGunModel != null)
		{
			DeleteOwnedItems();
		}
	}

	private void DeleteOwnedItems()
	{
		foreach (PlayerProjectile player in playerProjectileModel.GetAllPlayerProjectiles())
		{
			// Items that are not owned are never passed to DeleteExpiredSaleEvent.
			if (player.isOwned)
			{
				saleEventsModel.DeleteExpiredSaleEvent(saleEventsModel.projectileSale, player.type);
				saleEventsModel.DeleteExpiredSaleEvent(saleEventsModel.projectileTrial, player.type);
			}
		}

		foreach (PlayerGun player in playerGunModel.GetAllPlayerGuns())
		{
			if (player.isOwned)
			{
				saleEventsModel.DeleteExpiredSaleEvent(saleEventsModel.gunSale, player.type);
				saleEventsModel.DeleteExpiredSaleEvent(saleEventsModel.gunTrial, player.type);
			}
		}

		foreach (PlayerCutlass player in playerCutlassModel.GetAllPlayerCutlasses())
		{
			if (player.isOwned)
			{
				saleEventsModel.DeleteExpiredSaleEvent(saleEventsModel.cutlassSale, player.type);
				saleEventsModel.DeleteExpiredSaleEvent(saleEventsModel.cutlassTrial, player.type);
			}
		}

		foreach (PlayerCharacter player in playerCharactersModel.GetAllPlayerCharacters())
		{
			if (player.isOwned)
			{
				saleEventsModel.DeleteExpiredSaleEvent(saleEventsModel.characterSale, player.type);
				saleEventsModel.DeleteExpiredSaleEvent(saleEventsModel.characterTrial, player.type);
			}
		}
	}
}
