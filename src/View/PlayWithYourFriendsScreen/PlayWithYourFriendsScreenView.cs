/*
 * Shows a coin amount obtained from the presentation and forwards OK and Later clicks to it; the
 * click handler is attached in OnEnable and removed in OnDisable, so it responds only while the
 * screen is enabled.
 */
using UnityEngine;
using IoC;

namespace View.PlayWithYourFriendsScreen
{
	public class PlayWithYourFriendsScreenView : MonoBehaviour
	{
		public GameObject okButton;
		public GameObject laterButton;
		public GameObject coinValueLabelText;

		private UILabel coinValueLabel;

		[Inject]
		public PlayWithYourFriendsScreenPresentation presentation{ private get; set; }

		public void Start()
		{
			// Injection precedes SetUpLabels, which reads presentation for the coin value.
			MonoInjection.Inject (this);
			SetUpLabels();
		}

		public void OnEnable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
		}

		private void SetUpLabels()
		{
			coinValueLabel = coinValueLabelText.GetComponent<UILabel>();
			coinValueLabel.text = presentation.GetFreeCurrencyValue().ToString();
		}

		private void OnClickDelegate(GameObject obj)
		{
			if(UICamera.currentTouch.current != null)
			{ 
				GameObject hit = UICamera.currentTouch.current;
			
				if(hit == okButton)
					presentation.Confirm();
				if(hit == laterButton)
					presentation.Later();
			}
		}

		public void OnDisable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
		}
	}
}
