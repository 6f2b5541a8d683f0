/*
 * Shows the title text of a boss combo banner. Start hides the banner and hands the banner object
 * to the injected presentation. The label is filled once from presentation.title and again each
 * time the presentation raises titleTextPropertyChanged.
 */
using UnityEngine;

namespace View.BossBannerPopUp
{
    public class BossBannerComboPopUpView : MonoBehaviour
    {
        [IoC.Inject]
        public BossBannerComboPopUpPresentation presentation {private get; set;}
        public GameObject banner;
        public GameObject title;
        
        private UILabel titleLabel;

        public void Start()
        {
            MonoInjection.Inject(this);
            banner.SetActive(false);
            presentation.banner = banner;
            SetUpLabels();
            // Registered after SetUpLabels, so titleLabel is already set when this callback first
            // runs.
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
