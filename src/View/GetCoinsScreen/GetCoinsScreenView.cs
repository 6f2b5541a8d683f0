using System;
using System.Collections.Generic;
using UnityEngine;

namespace View.GetCoinsScreen
{
	/// <summary>
	/// The coin and ruby store: a button for each currency pack the store lists, showing what it
	/// holds (more while a sale holds, with the sale's time left) and its price; a restore button
	/// and a way back to the menu.
	/// </summary>
	public class GetCoinsScreenView : AbstractView
	{
		public GameObject menuButton;
		public GameObject restoreButton;

		[IoC.Inject]
		public IPaymentModel paymentModel { private get; set; }

		[IoC.Inject]
		public SaleEventsModel saleEventsModel { private get; set; }

		private Dictionary<GameObject, ExternalStoreItemID> packs = new Dictionary<GameObject, ExternalStoreItemID>();

		public override void Start()
		{
			base.Start();
			foreach (ExternalStoreItemID id in Enum.GetValues(typeof(ExternalStoreItemID)))
			{
				if (paymentModel.ExternalStoreItemIDIsSoftCurrency(id) || paymentModel.ExternalStoreItemIDIsPremiumCurrency(id))
				{
					GameObject pack = new GameObject(id.ToString());
					pack.transform.parent = transform;
					pack.AddComponent<UILabel>();
					GameObject sale = new GameObject("sale");
					sale.transform.parent = pack.transform;
					sale.AddComponent<UILabel>();
					packs[pack] = id;
				}
			}
			Messenger.AddListener("EXTERNAL_STORE_ITEMS_ADDED", DisplayPacks);
			Messenger.AddListener("SALE_EVENTS_DATA_SORTED", DisplayPacks);
			DisplayPacks();
		}

		public override void OnEnable()
		{
			base.OnEnable();
			if (paymentModel != null)
			{
				DisplayPacks();
			}
		}

		/// <summary>
		/// A pack the store does not list has no price and is not shown.
		/// </summary>
		private void DisplayPacks()
		{
			foreach (KeyValuePair<GameObject, ExternalStoreItemID> entry in packs)
			{
				ExternalStoreItem item = paymentModel.GetExternalStoreItem(entry.Value);
				entry.Key.SetActive(item != null);
				if (item != null)
				{
					entry.Key.GetComponent<UILabel>().text = paymentModel.GetInternalCurrencyValue(entry.Value) + " " + item.formattedPrice;
					GameObject sale = entry.Key.transform.GetChild(0).gameObject;
					bool onSale = saleEventsModel.rubiesSale.ContainsKey(entry.Value) || saleEventsModel.coinsSale.ContainsKey(entry.Value);
					sale.SetActive(onSale);
					if (onSale)
					{
						sale.GetComponent<UILabel>().text = saleEventsModel.GetReadableTimeRemaining(entry.Value);
					}
				}
			}
		}

		protected override void OnClick(GameObject hit)
		{
			if (packs.ContainsKey(hit))
			{
				Messenger.Broadcast<ExternalStoreItemID>("EXTERNAL_BUY_CURRENCY", packs[hit]);
			}

			if (hit == restoreButton)
			{
				Messenger.Broadcast<ExternalStoreItemID>("EXTERNAL_BUY_CURRENCY", ExternalStoreItemID.Restore);
			}

			if (hit == menuButton)
			{
				Messenger.Broadcast("MENU_SCREEN");
			}
		}
	}
}
