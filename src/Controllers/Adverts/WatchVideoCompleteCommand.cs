/*
 * Grants the reward for a finished video according to the type WatchVideoCommand stored in
 * AdvertModel: coins, one ruby or a game continue. Types not listed in the switch grant nothing.
 */
using Command;
using IoC;
using Models.Adverts;

namespace Controllers.Adverts
{
    public class WatchVideoCompleteCommand : ICommand
    {
        [Inject]
        public FreeCurrencyModel freeCurrencyModel { private get; set; }

        [Inject]
        public CoinsModel coinsModel { private get; set; }

        [Inject]
        public PremiumCurrencyModel premiumCurrencyModel { private get; set; }

        [Inject]
        public AdvertModel advertModel { private get; set; }

        public void Execute()
        {
            switch(advertModel.videoType)
            {
                case VideoAdvertType.FREE_COINS:
                    FreeCoins();
                    break;
                case VideoAdvertType.FREE_RUBY:
                    FreeRuby();
                    break;
                case VideoAdvertType.FREE_CONTINUE:
                    FreeContinue();
                    break;
            }
        }

        private void FreeCoins()
        {
            int value = freeCurrencyModel.GetFreeValue(FreeCoinsTypes.WatchVideo);

            coinsModel.IncreaseUserCoinAmount(value);
        }

        private void FreeRuby()
        {
            // The ruby is granted only while the menu ruby advert flag set by
            // MenuAdvertRubyCommand is on; clearing it right after means a second completion
            // grants nothing until the flag is set again.
            if (advertModel.displayMenuRubyAdvert)
            {
                premiumCurrencyModel.IncreasePlayerPremiumCurrency(1);

                advertModel.displayMenuRubyAdvert = false;

                Messenger.Broadcast("HIDE_MENU_ADVERT_RUBY");

                Messenger.Broadcast("FREE_RUBY_POP_UP", 1);
            }
        }

        private void FreeContinue()
        {
            // A default InternalPaymentDetails goes with the continue request.
            Messenger.Broadcast("CONTINUE_GAME", default(InternalPaymentDetails));
        }
    }
}
