/*
 * Fills an in-game power-up purchase screen from the injected presentation and routes its two
 * buttons back to it. SetUp refreshes the name, description and cost labels, the single power-up
 * icon and the currency icon. It runs in Start, on each later enable, and whenever the
 * presentation raises powerUpValueChanged. Taps arrive through the OnClick override and call
 * BuyButton or CloseButton.
 */
using UnityEngine;

namespace View.BuyPowerInGameUpScreen
{
    public class BuyPowerUpInGameScreenView : AbstractView
    {
        [IoC.Inject]
        public BuyPowerUpInGameScreenPresentation presentation { private get; set; }
        public GameObject buyButton;
        public GameObject closeButton;
        public GameObject powerUpName;
        public GameObject costText;
        public GameObject descriptionText;
        public GameObject coinSprite;
        public GameObject rubySprite;
        public GameObject bonusSprite;
        public GameObject areaSkipSprite;
        public GameObject cutlassSprite;
        public GameObject slowDownSprite;
        public GameObject ultraAreaSkipSprite;
        public GameObject clearAreaSprite;

        private UILabel powerUpNameLabel;
        private UILabel costLabel;
        private UILabel descriptionLabel;
        private UILabel amountLabel;

        public override void Start()
        {
            base.Start();
            presentation.RegisterPropertyUpdate(presentation.powerUpValueChanged, SetUp);
            SetUp();
        }

        public override void OnEnable()
        {
            base.OnEnable();
            // Unity calls OnEnable before Start on first activation. The null check skips setup
            // while presentation is not yet set, and Start then does the first SetUp.
            if (presentation != null)
            {
                SetUp();
            }
        }

        private void SetUp()
        {
            SetUpLabels();
            SetUpImage();
            SetUpPaymentType();
        }

        private void SetUpLabels()
        {
            // Each SetUp looks the label components up again with GetComponent before writing to
            // them.
            powerUpNameLabel = powerUpName.GetComponent<UILabel>();
            powerUpNameLabel.text = presentation.GetName();

            descriptionLabel = descriptionText.GetComponent<UILabel>();
            descriptionLabel.text = presentation.GetDescription();

            costLabel = costText.GetComponent<UILabel>();
            costLabel.text = presentation.GetCost().ToString();
        }

        private void SetUpImage()
        {
            // All six icons are hidden first, so a change of power-up never leaves an old icon
            // showing. A PowerUpSingleUse value not listed in the switch leaves all six hidden.
            bonusSprite.SetActive(false);
            areaSkipSprite.SetActive(false);
            cutlassSprite.SetActive(false);
            slowDownSprite.SetActive(false);
            ultraAreaSkipSprite.SetActive(false);
            clearAreaSprite.SetActive(false);

            switch (presentation.powerUp)
            {
                case PowerUpSingleUse.ScoreBonus:
                    bonusSprite.SetActive(true);
                    break;
                case PowerUpSingleUse.AreaSkip:
                    areaSkipSprite.SetActive(true);
                    break;
                case PowerUpSingleUse.Cutlas:
                    cutlassSprite.SetActive(true);
                    break;
                case PowerUpSingleUse.SlowDown:
                    slowDownSprite.SetActive(true);
                    break;
                case PowerUpSingleUse.UltraAreaSkip:
                    ultraAreaSkipSprite.SetActive(true);
                    break;
                case PowerUpSingleUse.ClearArea:
                    clearAreaSprite.SetActive(true);
                    break;
            }
        }

        private void SetUpPaymentType()
        {
            // Premium currency shows the ruby icon and soft currency shows the coin icon. Any
            // other payment type leaves both icons as they were.
            InternalPaymentType paymentType = presentation.GetPaymentType();
            
            if (paymentType == InternalPaymentType.PremiumCurrency)
            {
                rubySprite.SetActive(true);
                coinSprite.SetActive(false);
            }
            else if (paymentType == InternalPaymentType.SoftCurrency)
            {
                rubySprite.SetActive(false);
                coinSprite.SetActive(true);
            }
        }

        protected override void OnClick(GameObject hit)
        {
            // The two checks are independent ifs, each comparing the tapped object with one
            // button.
            if (hit == buyButton)
            {
              presentation.BuyButton();
            }

            if (hit == closeButton)
            {
                presentation.CloseButton();
            }
        }
    }
}
