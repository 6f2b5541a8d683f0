/*
 * About screen view: shows the Tencent logo or the game logo, the version number and the player's
 * id, hides the rate and website buttons when the presentation says so, and passes button taps on
 * to the presentation.
 */
using UnityEngine;

namespace View.AboutUsScreen
{
	public class AboutUsScreenView : AbstractView
	{
		public GameObject visitWebsiteButton;
	    public GameObject rateAppButton;
		public GameObject backButton;
		public GameObject feedbackButton;
		public GameObject userId;
		public GameObject versionNumberText;
		public GameObject tikiMonkeysLogo;
		public GameObject tencentLogo;
		public GameObject labelsHolder;

		private UILabel versionNumberLabel;
		private UILabel userIdLabel;

		[IoC.Inject]
		public AboutUsScreenPresentation presentation
		{
			private get;
			set;
		}

		public override void Start()
		{
			// base.Start performs injection, so presentation is set before Logo, SetUpLabels and
			// SetUpLayout use it.
			base.Start();
			Logo();
			SetUpLabels();
			SetUpLayout();
		}
		
		public override void OnEnable()
		{
			base.OnEnable();
			// On the first enable, presentation is still null because injection happens in Start,
			// which Unity runs later; Start fills the labels then, and later enables refresh them.
			if(presentation != null)
			{
				SetUpLabels();
			}
		}

		private void Logo()
		{
			if(presentation.IsTencentPlatform())
			{
				tencentLogo.SetActive(true);
				tikiMonkeysLogo.SetActive(false);
			}
			else
			{
				tencentLogo.SetActive(false);
				tikiMonkeysLogo.SetActive(true);
			}
		}

		private void SetUpLabels()
		{
			string versionMessage = Localization.instance.Get("versionNumber");
			versionNumberLabel = versionNumberText.GetComponent<UILabel>();
			versionNumberLabel.text = string.Format(versionMessage, BuildVersion.VERSION_NUMBER_DISPLAY);
			
			string userIdMessage = Localization.instance.Get ("aboutUsScrenPirate");
			// The id from the presentation is placed into the localized aboutUsScrenPirate text by
			// string.Format.
			string userIdString = presentation.GetUserId().ToString();
			userIdLabel = userId.GetComponent<UILabel> ();
			userIdLabel.text = string.Format(userIdMessage, userIdString);
		}

		private void SetUpLayout()
		{
			bool displayRateApp = presentation.DisplayRateAppButton();
			rateAppButton.SetActive(displayRateApp);
			bool displayWebsiteButton = presentation.DisplayWebsiteButton();
			visitWebsiteButton.SetActive(displayWebsiteButton);

			// With both buttons hidden, the feedback button moves up 100 local units and the
			// labels move down 20 to fill the gap.
			if(!displayRateApp && !displayWebsiteButton)
			{
				Vector3 feedbackButtonPosition = feedbackButton.transform.localPosition;
				feedbackButton.transform.localPosition = new Vector3(feedbackButtonPosition.x, feedbackButtonPosition.y + 100, feedbackButtonPosition.z);

				Vector3 labelsPosition = labelsHolder.transform.localPosition;
				labelsHolder.transform.localPosition = new Vector3(labelsPosition.x, labelsPosition.y - 20, labelsPosition.z);
			}
		}

		protected override void OnClick(GameObject hit)
		{
			// Separate ifs compare the tapped object with each button; a tap on anything else does
			// nothing.
			if(hit == visitWebsiteButton)
			{
				presentation.VistWebsite();
			}

			if(hit == rateAppButton)
			{
				presentation.RateApp();
			}

			if(hit == feedbackButton)
			{
				presentation.Feedback();
			}

			if(hit == backButton)
			{
				presentation.Back();
			}
		}
	}
}
