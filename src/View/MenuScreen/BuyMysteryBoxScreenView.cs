/*
 * Mystery box purchase popup. It overrides AbstractView's Start and OnClick to show the cost from
 * the presentation and to forward the buy, view-prizes and close clicks to it.
 */
using UnityEngine;

namespace View.MenuScreen
{
	public class BuyMysteryBoxScreenView : AbstractView
	{
		public GameObject currencyCost;
		public GameObject currencyButton;
		public GameObject viewPrizesButton;
		public GameObject closeButton;
		
		private UILabel coinsCostLabel;

		[IoC.Inject]
		public BuyMysteryBoxScreenPresentation presentation { private get; set; }
		
		public override void Start()
		{
			base.Start ();
			SetUpLabels ();
		}
		
		private void SetUpLabels()
		{
			coinsCostLabel = currencyCost.GetComponent<UILabel> ();
			// The cost is read once at Start and is not refreshed afterwards.
			coinsCostLabel.text =  presentation.GetCost().ToString();
		}
		
		protected override void OnClick ( GameObject hit )
		{	
			if ( hit == currencyButton )
			{
				presentation.PurchaseMysteryBoxButton();
			}

			if( hit == viewPrizesButton )
			{
				presentation.ViewPrizes();
			}
			
			if ( hit == closeButton ) 
			{
				presentation.CloseButton();
			}
		}
	}
}
