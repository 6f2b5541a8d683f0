/*
 * Runs the projectile shop. Start builds one grid cell per projectile and selects the equipped
 * one, and each later enable refreshes the sale icons and selects it again. Clicks come through
 * UICamera's generic handler, which OnEnable subscribes and OnDisable removes, and are matched
 * against the cells, the select button and the menu button. The picked projectile is kept in
 * playerProjectile. The select button then either equips it through the presentation or broadcasts
 * PURCHASE_PROJECTILE, and an equip or an unlock returns to the menu.
 */
using System.Collections.Generic;
using UnityEngine;
using IoC;

namespace View.MenuScreen
{
	/// <summary>
	/// The projectile shop: a cell for each projectile, the picked one's name and ability, and one
	/// button that equips it when owned or on trial and buys it otherwise. Sale and trial offers
	/// show as on the other shops.
	/// </summary>
	public class ProjectileSelectScreenView : AbstractSelectScreenView
	{
		public GameObject grid;
		public GameObject menuButton;
		public GameObject selectButton;
		public GameObject selectLabel;
		public GameObject nameLabel;
		public GameObject specialAbilityLabel;

		[Inject]
		public ProjectileSelectScreenPresentation presentation { private get; set; }

		[Inject]
		public PlayerModel playerModel { private get; set; }

		[Inject]
		public PlayerProjectileModel playerProjectileModel { private get; set; }

		/// <summary>
		/// Maps each projectile to its cell, so a click is resolved by comparing the touched object
		/// with every cell.
		/// </summary>
		private Dictionary<PlayerProjectile, GameObject> gridProjectiles = new Dictionary<PlayerProjectile, GameObject>();
		/// <summary>
		/// Null until the first Select, so OnEnable can tell whether Start has run yet.
		/// </summary>
		private PlayerProjectile playerProjectile;

		public override void Start()
		{
			base.Start();
			int gridIndex = 0;
			foreach (PlayerProjectile gridProjectile in playerProjectileModel.GetAllPlayerProjectiles())
			{
				// The count goes up before naming, so the first projectile's cell is
				// "1_playerProjectile".
				gridIndex++;
				GameObject cell = new GameObject(gridIndex.ToString() + "_playerProjectile");
				cell.transform.parent = grid.transform;
				gridProjectiles[gridProjectile] = cell;
			}
			CreateAlertIcons();
			Select(playerModel.playerProjectile);
		}

		public void OnEnable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
			Messenger.AddListener<InternalPaymentDetails>("PROJECTILE_UNLOCKED", ProjectileUnlocked);
			Messenger.AddListener("SALE_EVENTS_DATA_SORTED", CreateAlertIcons);
			// Before Start the grid is empty; Start makes the first selection.
			if (playerProjectile != null)
			{
				CreateAlertIcons();
				Select(playerModel.playerProjectile);
			}
		}

		public void OnDisable()
		{
			if (Messenger.eventTable.ContainsKey("PROJECTILE_UNLOCKED"))
				Messenger.RemoveListener<InternalPaymentDetails>("PROJECTILE_UNLOCKED", ProjectileUnlocked);
			if (Messenger.eventTable.ContainsKey("SALE_EVENTS_DATA_SORTED"))
				Messenger.RemoveListener("SALE_EVENTS_DATA_SORTED", CreateAlertIcons);
			UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
		}

		private void OnClickDelegate(GameObject obj)
		{
			// The enabled check keeps a disabled component from acting on a click that still
			// reaches this handler.
			if (UICamera.currentTouch.current != null && enabled)
			{
				GameObject hit = UICamera.currentTouch.current;
				foreach (KeyValuePair<PlayerProjectile, GameObject> entry in gridProjectiles)
				{
					if (hit == entry.Value)
					{
						Select(entry.Key);
					}
				}
				if (hit == selectButton)
				{
					OnClickSelectButton();
				}
				if (hit == menuButton)
				{
					Messenger.Broadcast("MENU_SCREEN");
				}
			}
		}

		private void CreateAlertIcons()
		{
			// Sale and trial entries are keyed by projectile type, while the grid is keyed by
			// projectile; the base overload joins them to place the icons.
			var saleIcons = new SaleIcons<PlayerProjectileType, PlayerProjectile>();
			saleIcons.saleDic = saleEventsModel.projectileSale;
			saleIcons.trialDic = saleEventsModel.projectileTrial;
			saleIcons.grid = gridProjectiles;
			CreateAlertIcons(saleIcons);
		}

		/// <summary>
		/// The button reads "selected" for the equipped projectile, "select" for an owned one and
		/// the price for the others; a sale or a trial shows its offer panel.
		/// </summary>
		private void Select(PlayerProjectile projectile)
		{
			playerProjectile = projectile;
			PlayerProjectileType type = projectile.type;
			nameLabel.GetComponent<UILabel>().text = playerProjectileModel.GetName(type);
			specialAbilityLabel.GetComponent<UILabel>().text = playerProjectileModel.GetSpecialAbility(type);
			UILabel label = selectLabel.GetComponent<UILabel>();
			if (projectile == playerModel.playerProjectile)
			{
				label.text = Localization.instance.Get("playerCharacterScreenSelected");
			}
			else if (projectile.isOwned)
			{
				label.text = Localization.instance.Get("playerCharacterScreenSelect");
			}
			else
			{
				label.text = playerProjectileModel.GetOriginalCost(type).ToString();
			}

			// A sale panel shows only for a projectile not yet owned, and a trial panel only while
			// the projectile is flagged as on trial; otherwise icons named after the type are
			// removed.
			if (saleEventsModel.projectileSale.ContainsKey(type) && !projectile.isOwned)
			{
				SpecialOffer(type, selectLabel, playerProjectileModel.GetCost(type).ToString(), projectile.paymentType);
			}
			else if (saleEventsModel.projectileTrial.ContainsKey(type) && projectile.trial)
			{
				Trial(type, selectLabel);
			}
			else
			{
				RemoveSaleIcons(type.ToString());
			}
		}

		private void OnClickSelectButton()
		{
			// The equipped projectile matches neither branch, so pressing the button on it does
			// nothing.
			if (playerProjectile.OwnedOrTrail() && playerProjectile != playerModel.playerProjectile)
			{
				if (!playerProjectile.isOwned)
				{
					// A trial projectile is registered through its trial entry before it is
					// equipped.
					SetTrialItem(saleEventsModel.projectileTrial[playerProjectile.type]);
				}
				presentation.PlayerProjectileSelected(playerProjectile);
				Messenger.Broadcast("MENU_SCREEN");
			}
			else if (!playerProjectile.OwnedOrTrail() && playerProjectile.paymentType != InternalPaymentType.Other)
			{
				Messenger.Broadcast<PlayerProjectile>("PURCHASE_PROJECTILE", playerProjectile);
			}
		}

		private void ProjectileUnlocked(InternalPaymentDetails payment)
		{
			// Fired for a completed purchase; the payment details are not read here.
			Messenger.Broadcast("MENU_SCREEN");
		}
	}
}
