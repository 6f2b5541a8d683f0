/*
 * Prompts the player to rate the app, showing a description from the presentation and forwarding
 * the rate, never and later buttons to it.
 */
using UnityEngine;

namespace View.QuitScreen
{
	public class RateAppScreenView : AbstractView
	{
		public GameObject descriptionText;
		
		public GameObject rateAppButton;
		public GameObject neverButton;
		public GameObject laterButton;
		
		private UILabel descriptionLabel;
		
		[IoC.Inject]
		public RateAppScreenPresentation presentation { private get;  set;   }
		
		public override void Start()
		{
			base.Start();
			SetUpLabels();
		}

		private void SetUpLabels()
		{
			descriptionLabel = descriptionText.GetComponent<UILabel>();
			// The description is read once at start, so later changes to descriptionString are not
			// shown.
			descriptionLabel.text = presentation.descriptionString;
		}

		protected override void OnClick(GameObject hit)
		{
			if(hit == rateAppButton)
				presentation.RateAppButton();
			
			if(hit == neverButton)
				presentation.NeverButton();
			
			if(hit == laterButton)	
				presentation.LaterButton();
		}
	}
}
