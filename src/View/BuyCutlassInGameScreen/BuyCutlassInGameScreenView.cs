using IoC;
using UnityEngine;

namespace View.BuyCutlassInGameScreen
{
	/// <summary>
	/// The offer of the telescope cutlass during a run: buy it, or close the offer and play on.
	/// </summary>
	public class BuyCutlassInGameScreenView : AbstractView
	{
		public GameObject buyButton;
		public GameObject closeButton;

		[Inject]
		public BuyCutlassInGameScreenPresentation presentation { private get; set; }

		protected override void OnClick(GameObject hit)
		{
			if (hit == buyButton)
				presentation.BuyButton();

			if (hit == closeButton)
				presentation.CloseButton();
		}
	}
}
