/*
 * Sorts the sale events of a loaded DTO into saleEventsModel by sale type and item name. An iap
 * event goes to the rubies or coins collection when its name is a store item ID of that currency,
 * and to the sale collection of whichever item kind its name belongs to. A trial event goes to the
 * matching trial collection. DELETE_OWNED_SALE_EVENTS_DATA is broadcast before
 * SALE_EVENTS_DATA_SORTED, so the owned-item cleanup runs before trials are marked.
 */
using System;
using System.Collections.Generic;
using Backend.Shared.Model;
using IoC;

public class SortSaleEventsCommand : Command.ICommand
{
	[Inject] public IPaymentModel paymentModel { private get; set; }
	[Inject] public SaleEventsModel saleEventsModel { private get; set; }
	
	public SaleEventDTO saleEventDTO { private get; set; }

	public void Execute()
	{
        SetSaleData();
    }

    private void SetSaleData()
    {
    	List<SaleEvent> saleEventDTOList = saleEventDTO.saleEvents;
    	
    	// A null list stores nothing and sends neither broadcast.
    	if (saleEventDTOList != null)
    	{
    		for (int index = 0; index < saleEventDTOList.Count; index++)
    		{
    			SaleEvent saleEvents = saleEventDTOList[index];
    			string itemType = saleEvents.itemType;
    			// An event whose saleType Enum.Parse does not know is skipped, and the rest of the
    			// list is still sorted.
    			SaleType saleType;
    			try
    			{
    				saleType = (SaleType)Enum.Parse(typeof(SaleType), saleEvents.saleType, true);
    			}
    			catch (ArgumentException)
    			{
    				continue;
    			}
    			
				// A parsed type that is neither iap nor trial is dropped.
				if (saleType == SaleType.iap)
				{
					SetType(itemType, saleEvents);
					
					SetType<PlayerCharacterType>(itemType, saleEventsModel.characterSale, saleEvents);
					SetType<PlayerCutlassType>(itemType, saleEventsModel.cutlassSale, saleEvents);
					SetType<PlayerGunType>(itemType, saleEventsModel.gunSale, saleEvents);
					SetType<PlayerProjectileType>(itemType, saleEventsModel.projectileSale, saleEvents);
				}
				else if (saleType == SaleType.trial)
				{
					SetType<PlayerCharacterType>(itemType, saleEventsModel.characterTrial, saleEvents);
					SetType<PlayerCutlassType>(itemType, saleEventsModel.cutlassTrial, saleEvents);
					SetType<PlayerGunType>(itemType, saleEventsModel.gunTrial, saleEvents);
					SetType<PlayerProjectileType>(itemType, saleEventsModel.projectileTrial, saleEvents);
				}
    		}

            Messenger.Broadcast(Events.DELETE_OWNED_SALE_EVENTS_DATA);

            Messenger.Broadcast(Events.SALE_EVENTS_DATA_SORTED);
        }
    }
    
    private void SetType(string type, SaleEvent sale)
    {
    	bool isType = Enum.IsDefined(typeof (ExternalStoreItemID), type);
    	
    	if (isType)
    	{
    		ExternalStoreItemID itemType = (ExternalStoreItemID)Enum.Parse(typeof (ExternalStoreItemID), type, true);

    		bool isPremium = paymentModel.ExternalStoreItemIDIsPremiumCurrency(itemType);
    		if (isPremium)
    		{
    			// An ID that counts as both premium and soft currency is stored in both
    			// collections.
    			saleEventsModel.rubiesSale[itemType] = sale;
    		}
    		
    		bool isSoft = paymentModel.ExternalStoreItemIDIsSoftCurrency(itemType);
    		if (isSoft)
    		{
    			saleEventsModel.coinsSale[itemType] = sale;
    		}
    	}
    }
	
	private void SetType<T>(string type, Dictionary<T, SaleEvent> dic, SaleEvent sale)
	{
		// IsDefined is case-sensitive, so only an exact member name gets through, and a name that
		// fits no enum changes nothing.
		bool isType = Enum.IsDefined(typeof (T), type);
		
		if (isType)
		{
			T itemType = (T)Enum.Parse(typeof(T), type, true);
			// The indexer replaces any earlier entry and nothing is cleared first. When two events
			// name the same item, the later one in the list is kept, and entries from an earlier
			// load stay unless replaced.
			dic[itemType] = sale;
		}
	}
}
