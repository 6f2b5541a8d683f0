/*
 * Shows the double-coins offer price and sends back and buy taps to the presentation. Taps come
 * from a shared generic click handler that is subscribed while enabled and removed on disable. The
 * price label is cached in Start and refreshed whenever the presentation's doubleCoinStringChanged
 * fires.
 */
using IoC;
using UnityEngine;

namespace View.GameScreen.GameOverScreen
{
	public class DoubleCoinsScreenView : MonoBehaviour
	{
		public GameObject backButton;
		public GameObject buyDoubleCoinsButton;
		public GameObject doubleCoinCost;

		private UILabel doubleCoinCostLabel;

		[Inject]
		public DoubleCoinsScreenPresentation presentation { private get; set; }

		public void Start()
		{
			MonoInjection.Inject(this);
			presentation.RegisterPropertyUpdate(presentation.doubleCoinStringChanged, DoubleCoinCost);
			SetUpLabels();
		}

		public void OnEnable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
		}

		private void SetUpLabels()
		{
			doubleCoinCostLabel = doubleCoinCost.GetComponent<UILabel>();
			DoubleCoinCost();
		}

		private void OnClickDelegate(GameObject obj)
		{
			// Ignores taps that hit no object, and taps while this component is disabled.
			if (UICamera.currentTouch.current != null && enabled)
			{
				GameObject current = UICamera.currentTouch.current;
				if (current == backButton)
					presentation.BackButton();

				if (current == buyDoubleCoinsButton)
					presentation.BuyDoubleCoins();
			}
		}

		private void DoubleCoinCost()
		{
			doubleCoinCostLabel.text = presentation.doubleCoinString;
		}

		public void OnDisable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
		}
	}
}
