/*
 * Stops the banner whenever one is injected, without checking displayAdverts, so hiding still
 * works after adverts are switched off.
 */
using Command;
using IoC;
using Models.Adverts;

namespace Controllers.Adverts
{
    public class HideBannerAdCommand : ICommand
    {
        [Inject]
        public IBannerAd advert { private get; set; }

        public void Execute()
        {
            if (advert != null)
            {
                advert.StopAdBanner(); 
            }
        }
    }
}
