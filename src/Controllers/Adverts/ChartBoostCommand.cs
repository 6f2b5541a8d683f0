/*
 * Shows an interstitial advert half a second after the request, only when adverts are enabled,
 * menuScreenModel.DisplayNewInUpdate() is false and the tutorial is not playing. The conditions
 * are checked when Execute runs, not after the delay, which runs on a coroutine started through
 * Coroutiner.
 */
using System.Collections;
using Command;
using IoC;
using UnityEngine;
using Models.Adverts;

namespace Controllers.Adverts
{
    public class ChartBoostCommand : ICommand
    {
        [Inject]
        public AdvertModel advertModel { private get; set; }

        [Inject]
        public IPopUpAdvert advert { private get; set; }

        [Inject]
        public MenuScreenModel menuScreenModel { private get; set; }

        [Inject]
        public TutorialModel tutorialModel { private get; set; }

        public void Execute()
        {
            if (advertModel.displayAdverts)
            {
                bool displayNewInUpdate = menuScreenModel.DisplayNewInUpdate();
                if (!displayNewInUpdate && !tutorialModel.playTutorial)
                {
                    Coroutiner.StartCoroutine(ShowInterstitial());
                }
            }
        }

        private IEnumerator ShowInterstitial()
        {
            yield return new WaitForSeconds(0.5f);
            Debug.Log("display INTERSTITAL_POP_UP");

            advert.ShowInterstitial();
        }
    }
}
