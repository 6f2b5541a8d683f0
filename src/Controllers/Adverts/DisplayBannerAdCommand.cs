/*
 * Starts the banner advert when adverts are enabled and a banner implementation has been injected;
 * otherwise it does nothing.
 */
using Command;
using IoC;
using Models.Adverts;
using UnityEngine;

namespace Controllers.Adverts
{
    public class DisplayBannerAdCommand : ICommand
    {
        [Inject]
        public AdvertModel advertModel { private get; set; }

        [Inject]
        public IBannerAd advert { private get; set; }

        public void Execute()
        {
            if (advertModel.displayAdverts && advert != null)
            {
                advert.StartAdBanner();
            }
        }
    }
}
