/*
 * Shows the player's coins and opens the get-coins screen from its buttons. It works like the
 * premium currency view but is driven by COINS_UPDATE and the soft-currency sale flag. Before the
 * listeners are added in Start, the get-coins screen position is shifted once for a starter pack
 * and once more by the BuildVersion platform check.
 */
using UnityEngine;

namespace View.Currency
{
    public class SoftCurrencyView : AbstractView
    {
        [IoC.Inject]
        public ScreenModel screenModel { private get; set; }
        [IoC.Inject]
        public CoinsModel coinsModel { private get; set; }
        [IoC.Inject]
        public MenuScreenPresentation menuScreenPresentation { private get; set; }
        [IoC.Inject]
        public IPaymentModel paymentModel { private get; set; }
        [IoC.Inject]
        public SaleEventsModel saleEventsModel { private get; set; }

        public GameObject addCurrencyButton;
        public GameObject saleButton;
        public GameObject saleBanner;
        public GameObject softCurrency;

        public int uiPanelX = -350;

        private UILabel softCurrencyLabel;

        public override void Start()
        {
            base.Start();
            // Worked example from the default -350: a starter pack alone gives -600, and the
            // platform check alone gives 550. Both together give 300. Because this runs only in
            // Start, later changes to showStarterPack are not applied.
            if (paymentModel.showStarterPack)
            {
                uiPanelX -= 250;
            }

            if(BuildVersion.IsTencentPlatform())
            {
                uiPanelX += 900;
            }

            SetUpLabels();
            Listeners();
        }

        public override void OnEnable()
        {
            base.OnEnable();
            if (saleEventsModel != null)
            {
                // Skips the sale refresh while saleEventsModel has not been injected yet.
                SaleEventData();
            }
        }

        private void SetUpLabels()
        {
            softCurrencyLabel = softCurrency.GetComponent<UILabel>();
            SoftCurrencyUpdate(coinsModel.playerCoins);
        }

        private void Listeners()
        {
            Messenger.AddListener<int>("COINS_UPDATE", SoftCurrencyUpdate);
            Messenger.AddListener("SALE_EVENTS_DATA_SORTED", SaleEventData);
            SaleEventData();
        }

        private void SoftCurrencyUpdate(int value)
        {
            // Ignores the broadcast int and reads coinsModel.playerCoins instead.
            softCurrencyLabel.text = coinsModel.playerCoins.ToString();
        }

        private void SaleEventData() 
        {
            saleButton.SetActive(saleEventsModel.SoftCurrencySale());
        }
            
        protected override void OnClick(GameObject hit)
        {
            // Each of the three objects opens the get-coins screen at uiPanelX. It then notifies
            // the menu presentation when one is present.
            if (hit == addCurrencyButton || hit == saleButton || hit == saleBanner)
            {
                BuyMore();
                if (menuScreenPresentation != null)
                {
                    menuScreenPresentation.MenuButtonPress();
                }
            }
        }
            
        private void BuyMore()
        {
            screenModel.getCoinsScreenXpos = uiPanelX;
            Messenger.Broadcast("GET_COINS_SCREEN");
        }
    }
}
