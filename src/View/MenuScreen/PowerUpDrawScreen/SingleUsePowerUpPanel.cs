/*
 * Drives one single-use power-up button, bound in the scene to one PowerUpSingleUse value. It
 * shows the owned count or an add-more sprite, highlights itself when the presentation selects
 * that item, and forwards clicks. A change of the selected upgrade clears the highlight.
 */
using UnityEngine;

namespace View.MenuScreen.PowerUpDrawScreen {
	public class SingleUsePowerUpPanel : AbstractView
	{

		public GameObject button;
		public GameObject addMoreSprite;
		public GameObject counterSprite;
		public GameObject amount;
		public GameObject highlight;
		public GameObject newContent;
		public PowerUpSingleUse powerUpSingleUse;

		private UILabel amountLabel;


		[IoC.Inject]
		public PowerUpScreenPresentation presentation { private get; set; }

		public override void Start ()
		{
			base.Start ();
			SetUpLabels();
			HideHighlight();
			presentation.RegisterPropertyUpdate(presentation.singleUseAmountPropertyChanged, DisplayAmount);
			presentation.RegisterPropertyUpdate(presentation.singleUsePropertyChanged, HighLight);
            presentation.RegisterPropertyUpdate(presentation.powerUpUpgradePropertyChanged, HideHighlight);

			// newContent is optional; panels without it skip the new-content flag.
			if(newContent != null)
			{
				bool newContentDisplay = presentation.GetNewContent(powerUpSingleUse);
				newContent.SetActive(newContentDisplay);
			}

			// Applies the selection as it stands when the panel starts.
			HighLight();
		}

		private void SetUpLabels()
		{
			amountLabel = amount.GetComponent<UILabel>();
			DisplayAmount();
		}

		private void DisplayAmount()
		{
			int amount = presentation.GetSingleUsePowerUpCount(powerUpSingleUse);
			// A positive count is shown; zero or less clears the label and shows the add-more
			// sprite.
			if (amount > 0)
			{
				amountLabel.text = amount.ToString();
				addMoreSprite.SetActive(false);
				counterSprite.SetActive(true);
			}
			else
			{
				amountLabel.text = string.Empty;
				addMoreSprite.SetActive(true);
				counterSprite.SetActive(false);
			}
		}

		private void HighLight()
		{
			if (presentation.powerUpSingleUseSelected == powerUpSingleUse)
			{
				highlight.SetActive(true);
			}
			else
			{
				HideHighlight();
			}
		}

		private void HideHighlight()
		{
			highlight.SetActive(false);
		}

		protected override void OnClick(GameObject hit)
		{
			if (hit == button)
			{
				presentation.SingleUsePowerUpButton(powerUpSingleUse);
			}
		}
	}
}
