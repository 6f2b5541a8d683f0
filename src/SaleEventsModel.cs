/*
 * Holds the active sale and trial offers for store items, keyed by currency pack ID or item type,
 * and turns them into prices and readable countdowns. The dictionaries are static, so every
 * instance reads and replaces the same data. GetCost picks a trial price, a sale amount or the
 * caller's default. GetReadableTimeRemaining picks the dictionaries for the key type and reads the
 * remaining milliseconds. Once that time reaches zero, it drops the entry and broadcasts
 * SALE_EVENTS_DATA_SORTED, unless a payment is in progress.
 */
using System.Collections.Generic;

public class SaleEventsModel
{
	/// <summary>
	/// Currency offers have only sale dictionaries; each item type below has both a sale and a
	/// trial dictionary.
	/// </summary>
	private static Dictionary<ExternalStoreItemID, Backend.Shared.Model.SaleEvent> _rubiesSale = new Dictionary<ExternalStoreItemID, Backend.Shared.Model.SaleEvent>();
	private static Dictionary<ExternalStoreItemID, Backend.Shared.Model.SaleEvent> _coinsSale = new Dictionary<ExternalStoreItemID, Backend.Shared.Model.SaleEvent>();
	private static Dictionary<PlayerCharacterType, Backend.Shared.Model.SaleEvent> _characterSale = new Dictionary<PlayerCharacterType, Backend.Shared.Model.SaleEvent>();
	private static Dictionary<PlayerCutlassType, Backend.Shared.Model.SaleEvent> _cutlassSale = new Dictionary<PlayerCutlassType, Backend.Shared.Model.SaleEvent>();
	private static Dictionary<PlayerGunType, Backend.Shared.Model.SaleEvent> _gunSale = new Dictionary<PlayerGunType, Backend.Shared.Model.SaleEvent>();
	private static Dictionary<PlayerProjectileType, Backend.Shared.Model.SaleEvent> _projectileSale = new Dictionary<PlayerProjectileType, Backend.Shared.Model.SaleEvent>();
	
	private static Dictionary<PlayerCharacterType, Backend.Shared.Model.SaleEvent> _characterTrial = new Dictionary<PlayerCharacterType, Backend.Shared.Model.SaleEvent>();
	private static Dictionary<PlayerCutlassType, 	Backend.Shared.Model.SaleEvent> _cutlassTrial = new Dictionary<PlayerCutlassType, Backend.Shared.Model.SaleEvent>();
	private static Dictionary<PlayerGunType, 		Backend.Shared.Model.SaleEvent> _gunTrial = new Dictionary<PlayerGunType, Backend.Shared.Model.SaleEvent>();
	private static Dictionary<PlayerProjectileType, Backend.Shared.Model.SaleEvent> _projectileTrial = new Dictionary<PlayerProjectileType, Backend.Shared.Model.SaleEvent>();
	
	[IoC.Inject]
	public IPaymentModel paymentModel { private get; set; }
	
	[IoC.Inject]
	public IPermanentDataService permanentDataService { private get; set; }
	
	public Dictionary<ExternalStoreItemID, Backend.Shared.Model.SaleEvent> rubiesSale
	{
		get
		{
			return _rubiesSale;
		}
		set
		{
			_rubiesSale = value;
		}
	}
	
	public Dictionary<ExternalStoreItemID, Backend.Shared.Model.SaleEvent> coinsSale
	{
		get
		{
			return _coinsSale;
		}
		set
		{
			_coinsSale = value;
		}
	}
	
	public Dictionary<PlayerCharacterType, Backend.Shared.Model.SaleEvent> characterSale
	{
		get
		{
			return _characterSale;
		}
		set
		{
			_characterSale = value;
		}
	}
	
	public Dictionary<PlayerCutlassType, Backend.Shared.Model.SaleEvent> cutlassSale
	{
		get
		{
			return _cutlassSale;
		}
		set
		{
			_cutlassSale = value;
		}
	}
	
	public Dictionary<PlayerGunType, Backend.Shared.Model.SaleEvent> gunSale
	{
		get
		{
			return _gunSale;
		}
		set
		{
			_gunSale = value;
		}
	}
	
	public Dictionary<PlayerProjectileType, Backend.Shared.Model.SaleEvent> projectileSale
	{
		get
		{
			return _projectileSale;
		}
		set
		{
			_projectileSale = value;
		}
	}
	
	/// <summary>
	/// Each of these checks is true while its dictionary holds at least one entry, whatever that
	/// entry's remaining time.
	/// </summary>
	public bool PremiumCurrencySale()
	{
		return rubiesSale.Count > 0;
	}
	
	public bool SoftCurrencySale()
	{
		return coinsSale.Count > 0;
	}
	
	public bool PlayerCharacterSale()
	{
		return characterSale.Count > 0;
	}
	
	public bool CutlassSale()
	{
		return cutlassSale.Count > 0;
	}
	
	public bool GunSale()
	{
		return gunSale.Count > 0;
	}
	
	public bool PlayerProjectileSale()
	{
		return projectileSale.Count > 0;
	}
	
	public Dictionary<PlayerCharacterType, Backend.Shared.Model.SaleEvent> characterTrial
	{
		get
		{
			return _characterTrial;
		}
		set
		{
			_characterTrial = value;
		}
	}
	
	public Dictionary<PlayerCutlassType, Backend.Shared.Model.SaleEvent> cutlassTrial
	{
		get
		{
			return _cutlassTrial;
		}
		set
		{
			_cutlassTrial = value;
		}
	}
	
	public Dictionary<PlayerGunType, Backend.Shared.Model.SaleEvent> gunTrial
	{
		get
		{
			return _gunTrial;
		}
		set
		{
			_gunTrial = value;
		}
	}
	
	public Dictionary<PlayerProjectileType, Backend.Shared.Model.SaleEvent> projectileTrial
	{
		get
		{
			return _projectileTrial;
		}
		set
		{
			_projectileTrial = value;
		}
	}
	
	public bool PlayerCharacterTrial()
	{
		return characterTrial.Count > 0;
	}
	
	public bool CutlassTrial()
	{
		return cutlassTrial.Count > 0;
	}
	
	public bool GunTrial()
	{
		return gunTrial.Count > 0;
	}
	
	public bool PlayerProjectileTrial()
	{
		return projectileTrial.Count > 0;
	}
	
	public Dictionary<string, TrialItem> GetTrialItems()
	{
		return permanentDataService.GetTrialItems();
	}
	
	/// <summary>
	/// Trial items are stored and read through permanent data, unlike the static sale dictionaries.
	/// </summary>
	public void SaveTrialItem( TrialItem item )
	{
		permanentDataService.SaveTrialItem( item );
	}
	
	public void DeleteTrialItem( TrialItem item )
	{
		permanentDataService.DeleteTrialItem( item );
	}
	
	public TrialItem trailItem{ get; set; }
	
	/// <summary>
	/// While true, every item-type GetCost overload returns trailItem.oneTimeValue for any id, so
	/// trailItem must be set first; the currency overload ignores this flag.
	/// </summary>
	public bool useTrialPrice{ get; set; }
	
	/// <summary>
	/// Rubies are checked before coins, so an ID in both returns the rubies amount. Example: an ID
	/// absent from both with defaultCost 200 returns 200.
	/// </summary>
	public int GetCost( ExternalStoreItemID id, int defaultCost )
	{
		if( rubiesSale.ContainsKey( id ) )
		{
			return rubiesSale[id].amount;
		}
		if( coinsSale.ContainsKey( id ) )
		{
			return coinsSale[ id ].amount;
		}
		return defaultCost;
	}
	
	/// <summary>
	/// The trial price beats the sale price, which beats the default. With useTrialPrice false and
	/// a sale amount of 50 against a default of 100, this returns 50.
	/// </summary>
	public int GetCost( PlayerCharacterType id, int defaultCost )
	{
		if( useTrialPrice )
		{
			return trailItem.oneTimeValue;
		}
		if( characterSale.ContainsKey( id ) )
		{
			
			return characterSale[id].amount;
		}
		
		return defaultCost;
	}
	
	public int GetCost( PlayerCutlassType id, int defaultCost )
	{
		if( useTrialPrice )
		{
			return trailItem.oneTimeValue;
		}
		if( cutlassSale.ContainsKey( id ) )
		{
			return cutlassSale[id].amount;
		}
		
		return defaultCost;
	}
	
	public int GetCost( PlayerGunType id, int defaultCost )
	{
		if( useTrialPrice )
		{
			return trailItem.oneTimeValue;
		}
		if( gunSale.ContainsKey( id ) )
		{
			return gunSale[id].amount;
		}
		
		return defaultCost;
	}
	
	public int GetCost( PlayerProjectileType id, int defaultCost )
	{
		if( useTrialPrice )
		{
			return trailItem.oneTimeValue;
		}
		if( projectileSale.ContainsKey( id ) )
		{
			return projectileSale[id].amount;
		}
		
		return defaultCost;
	}
	
	/// <summary>
	/// The type argument decides which dictionaries are searched: sale first, then trial, or rubies
	/// then coins for currency IDs. A type not listed leaves the list empty, so the result is the
	/// readable form of zero seconds.
	/// </summary>
	public string GetReadableTimeRemaining<T>(T id)
	{
		List<System.Collections.IDictionary> dics = new List<System.Collections.IDictionary>();
		if( typeof(T) == typeof( ExternalStoreItemID ))
		{
			dics.Add( rubiesSale );
			dics.Add( coinsSale );
		}
		else if( typeof(T) == typeof( PlayerCharacterType))
		{
			dics.Add( characterSale );
			dics.Add( characterTrial );
		}
		else if( typeof(T) == typeof( PlayerCutlassType))
		{
			dics.Add( cutlassSale );
			dics.Add( cutlassTrial );
		}
		else if( typeof(T) == typeof( PlayerGunType))
		{
			dics.Add( gunSale );
			dics.Add( gunTrial );
		}
		else if( typeof(T) == typeof( PlayerProjectileType))
		{
			dics.Add( projectileSale );
			dics.Add( projectileTrial );
		}
		
		return GetReadableTime( dics, id );
	}
	
	private string GetReadableTime<T>( List<System.Collections.IDictionary> dics, T id)
	{
		long timeRemaining = 0;
		for( int i = 0; i < dics.Count; i ++)
		{
			// The cast holds because GetReadableTimeRemaining only adds dictionaries whose key
			// type matches T.
			Dictionary<T, Backend.Shared.Model.SaleEvent> dic = ( Dictionary<T, Backend.Shared.Model.SaleEvent> ) dics[i];
			if( dic.ContainsKey( id ) == true )
			{
				timeRemaining = GetTimeRemaining( dic, id );
				break;
			}
		}
		// Time is held in milliseconds, and integer division drops the remainder, so 90500 becomes
		// 90 seconds.
		long timeRemainingInSeconds = timeRemaining / 1000;
		return Util.Time.TimeRemaining.GetReadableTimeRemaining( timeRemainingInSeconds, false);
	}
	
	private long GetTimeRemaining<T>(Dictionary<T, Backend.Shared.Model.SaleEvent> dic, T id)
	{
		long timeRemaining = 0;
		if( dic.ContainsKey( id ) == true )
		{
			timeRemaining = dic[id].timeRemaining;
			// Reading an expired entry is what removes it; the non-positive value is still
			// returned.
			if( timeRemaining <= 0 )
			{
				DeleteExpiredSaleEvent(dic, id);
			}
			
		}
		return timeRemaining;
	}
	
	public void DeleteExpiredSaleEvent<T>(Dictionary<T, Backend.Shared.Model.SaleEvent> dic, T id)
	{
		// Removal waits while a payment is running, so the entry survives and is checked again on
		// a later read. The broadcast goes out only when something was removed.
		if( !paymentModel.paymentInProgress && dic.ContainsKey( id ) == true )
		{
			dic.Remove( id );
			Messenger.Broadcast("SALE_EVENTS_DATA_SORTED");
		}
	}
}
