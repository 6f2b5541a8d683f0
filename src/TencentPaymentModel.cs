/*
 * Supplies one store's price tables on top of the PaymentModel base: continue costs, premium and
 * coin amounts per store item, real-world prices, and which items are available or paid
 * internally. Internal currency amounts are looked up in a fixed table and then passed through the
 * inherited saleEventsModel. The pack suggestion for a shortfall is built from those adjusted
 * amounts.
 */
using UnityEngine;

public class TencentPaymentModel : PaymentModel, IPaymentModel
{
	/// <summary>
	/// Cost doubles with the inherited continueAmount: 1 gives 1, 3 gives 4 and 5 gives 16; any
	/// other value, including 0 or anything above 5, gives 32.
	/// </summary>
	public override int GetContinueCost()
	{
		switch (continueAmount)
		{
			case 1:
				{
					return 1;
				}

			case 2:
				{
					return 2;
				}

			case 3:
				{
					return 4;
				}

			case 4:
				{
					return 8;
				}

			case 5:
				{
					return 16;
				}

			default:
				{
					return 32;
				}
		}
	}

	/// <summary>
	/// Base amounts before sales. Items with no case here, such as DoubleCoins or StarterPack,
	/// return -1, which GetInternalCurrencyValue still hands to the sale model.
	/// </summary>
	public override int GetOriginalInternalCurrencyValue(ExternalStoreItemID id)
	{
		switch (id)
		{
			case ExternalStoreItemID.PileOfRubies:
				{
					return 6;
				}

			case ExternalStoreItemID.CrownOfRubies:
				{
					return 20;
				}

			case ExternalStoreItemID.BagOfRubies:
				{
					return 35;
				}

			case ExternalStoreItemID.PurseOfRubies:
				{
					return 85;
				}

			case ExternalStoreItemID.CartOfRubies:
				{
					return 170;
				}

			case ExternalStoreItemID.VaultOfRubies:
				{
					return 460;
				}

			case ExternalStoreItemID.BagOfCoins:
				{
					return 33250;
				}

			case ExternalStoreItemID.ChaliceOfCoins:
				{
					return 175000;
				}

			case ExternalStoreItemID.ChestOfCoins:
				{
					return 500000;
				}

			default:
				{
					return -1;
				}
		}
	}

	public override int GetInternalCurrencyValue(ExternalStoreItemID id)
	{
		int originalValue = GetOriginalInternalCurrencyValue(id);
		return saleEventsModel.GetCost(id, originalValue);
	}

	/// <summary>
	/// Fixed real-world prices per item; unlisted items return 0.
	/// </summary>
	public int GetRealWorldCurrencyCost(ExternalStoreItemID id)
	{
		switch (id)
		{
			case ExternalStoreItemID.DoubleCoins:
				{
					return 30;
				}

			case ExternalStoreItemID.StarterPack:
				{
					return 6;
				}

			case ExternalStoreItemID.PileOfRubies:
				{
					return 6;
				}

			case ExternalStoreItemID.CrownOfRubies:
				{
					return 18;
				}

			case ExternalStoreItemID.BagOfRubies:
				{
					return 30;
				}

			case ExternalStoreItemID.PurseOfRubies:
				{
					return 68;
				}

			case ExternalStoreItemID.CartOfRubies:
				{
					return 128;
				}

			case ExternalStoreItemID.VaultOfRubies:
				{
					return 328;
				}

			case ExternalStoreItemID.BagOfCoins:
				{
					return 30;
				}

			case ExternalStoreItemID.ChaliceOfCoins:
				{
					return 128;
				}

			case ExternalStoreItemID.ChestOfCoins:
				{
					return 328;
				}

			default:
				{
					return 0;
				}
		}
	}

	/// <summary>
	/// Returns true only for BagOfCoins, ChaliceOfCoins and ChestOfCoins; every other item returns
	/// false.
	/// </summary>
	public bool InternalPayment(ExternalStoreItemID id)
	{
		switch (id)
		{
			case ExternalStoreItemID.BagOfCoins:
				{
					return true;
				}

			case ExternalStoreItemID.ChaliceOfCoins:
				{
					return true;
				}

			case ExternalStoreItemID.ChestOfCoins:
				{
					return true;
				}
		}
		return false;
	}

	/// <summary>
	/// Every item is available except PurseOfRubies, CartOfRubies and VaultOfRubies.
	/// </summary>
	public bool IsIapAvailable(ExternalStoreItemID id)
	{
		switch (id)
		{
			case ExternalStoreItemID.PurseOfRubies:
				{
					return false;
				}

			case ExternalStoreItemID.CartOfRubies:
				{
					return false;
				}

			case ExternalStoreItemID.VaultOfRubies:
				{
					return false;
				}
		}
		return true;
	}

	/// <summary>
	/// Compares against sale-adjusted amounts using strict less-than. If those amounts match the
	/// base table, 5 gives PileOfRubies and 6 gives CrownOfRubies. 100 gives BagOfRubies because it
	/// is below the Vault amount of 460, and 460 or more gives Null.
	/// </summary>
	public override ExternalStoreItemID GetExternalStoreItemIDFromPremiumCurrencyNeeded(int amountNeeded)
	{
		if (amountNeeded < GetInternalCurrencyValue(ExternalStoreItemID.PileOfRubies))
		{
			return ExternalStoreItemID.PileOfRubies;
		}
		if (amountNeeded < GetInternalCurrencyValue(ExternalStoreItemID.CrownOfRubies))
		{
			return ExternalStoreItemID.CrownOfRubies;
		}
		if (amountNeeded < GetInternalCurrencyValue(ExternalStoreItemID.BagOfRubies) || amountNeeded < GetInternalCurrencyValue(ExternalStoreItemID.PurseOfRubies) || amountNeeded < GetInternalCurrencyValue(ExternalStoreItemID.CartOfRubies) || amountNeeded < GetInternalCurrencyValue(ExternalStoreItemID.VaultOfRubies))
		{
			return ExternalStoreItemID.BagOfRubies;
		}
		return ExternalStoreItemID.Null;
	}
}
