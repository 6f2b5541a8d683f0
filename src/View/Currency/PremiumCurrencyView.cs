/*
 * Shows the player's premium currency in a label and opens the get-coins screen from its buttons.
 * The label follows the PREMIUM_CURRENCY_UPDATE message. The sale button's visibility follows
 * SALE_EVENTS_DATA_SORTED and is also refreshed on each enable, and both listeners are added in
 * Start.
 */
using UnityEngine;

namespace View.Currency
{
    public class PremiumCurrencyView : AbstractView
    {
        [IoC.Inject]
        public ScreenModel screenModel { private get; set; }
        [IoC.Inject]
        public PremiumCurrencyModel premiumCurrencyModel { private get; set; }
        [IoC.Inject]
        public MenuScreenPresentation menuScreenPresentation { private get; set; }
        [IoC.Inject]
        public SaleEventsModel saleEventsModel { private get; set; }
        
        public GameObject addCurrencyButton;
        public GameObject saleButton;
        public GameObject saleBanner;
        public GameObject premiumCurrency;

        /// <summary>
        /// Horizontal position written to screenModel.getCoinsScreenXpos before the get-coins
        /// screen is requested. It is public, so a scene can override the -350 default.
        /// </summary>
        public int uiPanelX = -350;

        private UILabel premiumCurrencyLabel;

        public override void Start()
        {
            base.Start();
            SetUpLabels();
            Listeners();
        }

        public override void OnEnable()
        {
            base.OnEnable();
            // The check skips the sale refresh while saleEventsModel has not been injected yet.
            if (saleEventsModel != null)
            {
                SaleEventData();
            }
        }

        private void SetUpLabels()
        {
            premiumCurrencyLabel = premiumCurrency.GetComponent<UILabel>();
            PremiumCurrencyUpdate(premiumCurrencyModel.playerPremiumCurrency);
        }

        private void Listeners()
        {
            Messenger.AddListener<int>("PREMIUM_CURRENCY_UPDATE", PremiumCurrencyUpdate);
            Messenger.AddListener("SALE_EVENTS_DATA_SORTED", SaleEventData);
            SaleEventData();
        }

        private void PremiumCurrencyUpdate(int value)
        {
            // The broadcast value is ignored, and the label always shows the model's current
            // playerPremiumCurrency.
            premiumCurrencyLabel.text = premiumCurrencyModel.playerPremiumCurrency.ToString();
        }

        private void SaleEventData() 
        {
            saleButton.SetActive(saleEventsModel.PremiumCurrencySale());
        }
            
        protected override void OnClick(GameObject hit)
        {
            // The add button, the sale button and the sale banner all act the same way. Each sets
            // the screen position, broadcasts GET_COINS_SCREEN, and then notifies the menu
            // presentation if one is injected.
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
