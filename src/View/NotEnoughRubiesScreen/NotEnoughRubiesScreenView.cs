/*
 * Shows a grid of six ruby pack panels and, from the pack the presentation says is needed, turns
 * on three packs to offer, then lays the grid out again. The choice is made in Start after
 * injection and again on each later enable. The back button reaches the presentation through the
 * shared generic click handler, subscribed on enable and removed on disable.
 */
using IoC;
using UnityEngine;

namespace View.NotEnoughRubiesScreen
{
	public class NotEnoughRubiesScreenView : MonoBehaviour
	{
		public GameObject panelGrid;
		public GameObject pileOfRubies;
		public GameObject crownOfRubies;
		public GameObject bagOfRubies;
		public GameObject purseOfRubies;
		public GameObject cartOfRubies;
		public GameObject vaultOfRubies;
		public GameObject backButton;
		private UIGrid grid;

		[Inject]
		public NotEnoughRubiesScreenPresentation presentation { private get; set; }

		public void Start()
		{
			MonoInjection.Inject(this);
			grid = panelGrid.GetComponent<UIGrid>();
			WorkOutPanelsToDisplay();
		}

		public void OnEnable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
			// On first activation OnEnable runs before Start has injected the presentation, so the
			// panel choice waits for Start.
			if (presentation == null)
				return;
			WorkOutPanelsToDisplay();
		}

		private void OnClickDelegate(GameObject obj)
		{
			if (!(UICamera.currentTouch.current != null) || !enabled)
				return;
			GameObject current = UICamera.currentTouch.current;
			if (!(current == backButton))
				return;
			presentation.BackButton();
		}

		private void WorkOutPanelsToDisplay()
		{
			// Panels run pile, crown, bag, purse, cart, vault, and the needed pack plus the two
			// after it are shown. For example, CrownOfRubies shows crown, bag and purse, while
			// Purse, Cart and Vault all show the last three. Any other value leaves the panels as
			// they were.
			if (presentation.premiumCurrencyNeeded == ExternalStoreItemID.PileOfRubies)
			{
				pileOfRubies.SetActive(true);
				crownOfRubies.SetActive(true);
				bagOfRubies.SetActive(true);
				purseOfRubies.SetActive(false);
				cartOfRubies.SetActive(false);
				vaultOfRubies.SetActive(false);
			}
			else if (presentation.premiumCurrencyNeeded == ExternalStoreItemID.CrownOfRubies)
			{
				pileOfRubies.SetActive(false);
				crownOfRubies.SetActive(true);
				bagOfRubies.SetActive(true);
				purseOfRubies.SetActive(true);
				cartOfRubies.SetActive(false);
				vaultOfRubies.SetActive(false);
			}
			else if (presentation.premiumCurrencyNeeded == ExternalStoreItemID.BagOfRubies)
			{
				pileOfRubies.SetActive(false);
				crownOfRubies.SetActive(false);
				bagOfRubies.SetActive(true);
				purseOfRubies.SetActive(true);
				cartOfRubies.SetActive(true);
				vaultOfRubies.SetActive(false);
			}
			else if (presentation.premiumCurrencyNeeded == ExternalStoreItemID.PurseOfRubies || presentation.premiumCurrencyNeeded == ExternalStoreItemID.CartOfRubies || presentation.premiumCurrencyNeeded == ExternalStoreItemID.VaultOfRubies)
			{
				pileOfRubies.SetActive(false);
				crownOfRubies.SetActive(false);
				bagOfRubies.SetActive(false);
				purseOfRubies.SetActive(true);
				cartOfRubies.SetActive(true);
				vaultOfRubies.SetActive(true);
			}
			// Tencent builds override the choice above and always show the first three packs.
			if (BuildVersion.IsTencentPlatform())
			{
				pileOfRubies.SetActive(true);
				crownOfRubies.SetActive(true);
				bagOfRubies.SetActive(true);
				purseOfRubies.SetActive(false);
				cartOfRubies.SetActive(false);
				vaultOfRubies.SetActive(false);
			}
			// Lays the grid out again for the new set of active panels.
			grid.Reposition();
		}

		public void OnDisable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
		}
	}
}
