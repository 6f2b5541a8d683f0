/*
 * Shows the pre-game power-up prompt: a title, the player's coins and, for area skip, score bonus
 * and cutlass, either the owned count or an add-more graphic. Button clicks are routed to the
 * presentation. SetUp runs once in Start and again whenever the presentation signals valueChanged,
 * so each redraw reads fresh values.
 */
using UnityEngine;
using IoC;

namespace View.PowerupPromptScreen
{
	public class PowerupPromptScreenView : AbstractView 
	{
		public GameObject playButton;
		
		public GameObject skipAreaButton;
		public GameObject skipAreaAddMore;
		public GameObject skipAreaAmountText;
		
		public GameObject bonusButton;
		public GameObject bonusAddMore;
		public GameObject bonusAmountText;
		
		public GameObject cutlassButton;
		public GameObject cutlassAddMore;
		public GameObject cutlassAmountText;
		
		public GameObject currencyText;
		public GameObject titleText;
		
		private UILabel titleLabel;
		private UILabel areaSkipLabel;
		private UILabel scoreBonusLabel;
		private UILabel cutlassLabel;
		private UILabel currencyLabel;

		[Inject]
		public PowerupPromptScreenPresentation presentation{ private get; set; }

		public override void Start()
		{
			base.Start ();
			// Registering before the first SetUp means later presentation changes redraw the whole
			// screen, not just one item.
			presentation.RegisterPropertyUpdate (presentation.valueChanged, SetUp);
			SetUp ();
		}

		private void SetUp()
		{
			titleLabel = titleText.GetComponent<UILabel>();
			titleLabel.text = presentation.GetTitleText();
			
			currencyLabel = currencyText.GetComponent<UILabel>();
			currencyLabel.text = presentation.GetPlayerCoins().ToString();

			SetUpSkipArea ();
			SetUpBonus ();
			SetUpCutlass ();
		}

		/// <summary>
		/// The label lookup happens only on the positive branch, so the label field stays unset
		/// until a count is first shown.
		/// </summary>
		private void SetUpSkipArea()
		{
			int amount = presentation.GetAreaSkipAmount ();
			// A count above zero shows the number and hides add-more; zero or a negative count
			// shows add-more instead.
			if (amount > 0) {
				areaSkipLabel = skipAreaAmountText.GetComponent<UILabel> ();
				areaSkipLabel.text = amount.ToString ();
				skipAreaAddMore.SetActive (false);
				skipAreaAmountText.SetActive (true);
			} else {
				skipAreaAddMore.SetActive (true);
				skipAreaAmountText.SetActive (false);
			}
		}

		private void SetUpBonus()
		{
			int amount = presentation.GetBonusAmount ();
			if (amount > 0) {
				scoreBonusLabel = bonusAmountText.GetComponent<UILabel> ();
				scoreBonusLabel.text = amount.ToString ();
				bonusAddMore.SetActive (false);
				bonusAmountText.SetActive (true);
			} else {
				bonusAddMore.SetActive (true);
				bonusAmountText.SetActive (false);
			}
		}

		private void SetUpCutlass()
		{
			int amount = presentation.GetCutlassAmount ();
			if (amount > 0) {
				cutlassLabel = cutlassAmountText.GetComponent<UILabel> ();
				cutlassLabel.text = amount.ToString ();
				cutlassAddMore.SetActive (false);
				cutlassAmountText.SetActive (true);
			} else {
				cutlassAddMore.SetActive (true);
				cutlassAmountText.SetActive (false);
			}
		}

		/// <summary>
		/// Each comparison is independent, and a hit matching no button does nothing.
		/// </summary>
		protected override void OnClick(GameObject hit)
		{
			if(hit == playButton)
				presentation.StartGame();
			
			if(hit == skipAreaButton)
				presentation.SkipAreaButton();
			
			if(hit == bonusButton)
				presentation.BonusButton();
			
			if(hit == cutlassButton)
				presentation.CutlassButton();
		}
	}
}
