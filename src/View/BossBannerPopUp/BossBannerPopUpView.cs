/*
 * Shows a boss banner with a title, a boss name and one of two logos, all driven by the
 * presentation injected in Start. The banner starts hidden and its object is handed to the
 * presentation. The logo is chosen once, from the presentation's platform check. Both labels and
 * the boss-name scale are refreshed on every titleTextPropertyChanged update.
 */
using UnityEngine;

namespace View.BossBannerPopUp
{
    public class BossBannerPopUpView : MonoBehaviour
    {
        [IoC.Inject]
        public BossBannerPopUpPresentation presentation {private get; set;}
        public GameObject banner;
        public GameObject title;
        public GameObject bossName;
        public GameObject alneVikLogo;
        public GameObject tencentLogo;

        private UILabel titleLabel;
        private UILabel bossNameLabel;

        public void Start()
        {
            MonoInjection.Inject(this);
            banner.SetActive(false);
            presentation.banner = banner;
            Logo();
            SetUpLabels();
            presentation.RegisterPropertyUpdate(presentation.titleTextPropertyChanged,SetText);
            
        }

        /// <summary>
        /// Exactly one of the two logo objects ends up active, and the platform check picks which
        /// one.
        /// </summary>
        private void Logo()
        {
            if (presentation.IsTencentPlatform())
            {
                tencentLogo.SetActive(true);
                alneVikLogo.SetActive(false);
            }
            else
            {
                tencentLogo.SetActive(false);
                alneVikLogo.SetActive(true);
            }
        }

        private void SetUpLabels()
        {
            titleLabel = title.GetComponent<UILabel>();
            bossNameLabel = bossName.GetComponent<UILabel>();
            SetText();
        }

        private void SetText()
        {
            // The boss name is drawn at scale 20 for the Kraken boss and 25 otherwise. The scale
            // is set before the text each time SetText runs.
            if (presentation.IsKrakenBoss())
            {
                bossNameLabel.transform.localScale = new Vector3(20f, 20f, 1f);
            }
            else
            {
                bossNameLabel.transform.localScale = new Vector3(25f, 25f, 1f);
            }

            titleLabel.text = presentation.GetTitle();
            bossNameLabel.text = presentation.GetBossName();
        }
    }
}
