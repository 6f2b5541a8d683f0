/*
 * Shows the title of a tap-prompt boss banner. Start hides the banner and then gives the
 * presentation both the banner and background objects. The title label is refilled from
 * presentation.title whenever titleTextPropertyChanged fires.
 */
using UnityEngine;

namespace View.BossBannerPopUp
{
    public class BossBannerTapPopUpView : MonoBehaviour
    {
        [IoC.Inject]
        public BossBannerTapPopUpPresentation presentation {private get; set;}
        public GameObject banner;
        public GameObject title;
        public GameObject background;
        
        private UILabel titleLabel;

        public void Start()
        {
            MonoInjection.Inject(this);
            banner.SetActive(false);
            presentation.banner = banner;
            presentation.background = background;
            SetUpLabels();
            // Comes after SetUpLabels, so titleLabel exists before any update reaches
            // SetTitleText.
            presentation.RegisterPropertyUpdate(presentation.titleTextPropertyChanged,SetTitleText);
            
        }

        private void SetUpLabels()
        {
            titleLabel = title.GetComponent<UILabel>();
            SetTitleText();
        }

        private void SetTitleText()
        {
            titleLabel.text = presentation.title;
        }
    }
}
