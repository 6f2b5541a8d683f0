/*
 * Promotional pop-up that shows two player cutlasses side by side, each with a name, ability text,
 * price and buy button, all filled from the injected presentation. Start fills the labels, then
 * builds and places the two 3D models, then hides the buy button of any cutlass already owned, and
 * finally runs the pop effect on both buttons. Clicks go back to the presentation, either to close
 * or to buy the cutlass on the matching side.
 */
using UnityEngine;
using IoC;

namespace View.MenuScreen.PromotionalPopUps
{
	public class PlayerCutlassPromotionalPopUpView : AbstractView
	{
		public GameObject closeButton;
		public GameObject buyLeftCutlassButton;
		public GameObject nameLeftCutlass;
		public GameObject descriptionLeftCutlass;
		public GameObject leftCutlassAmount;
		public GameObject leftCutlassHolder;
		/// <summary>
		/// Which cutlass each side shows is set in the editor; every label, model and purchase on
		/// that side uses this value.
		/// </summary>
		public PlayerCutlassType leftCutlssType;
		
		public GameObject buyRightCutlassButton;
		public GameObject nameRightCutlass;
		public GameObject descriptionRightCutlass;
		public GameObject rightCutlassAmount;
		public GameObject rightCutlassHolder;
		public PlayerCutlassType rightCutlssType;
		
		private UILabel nameLeftCutlassLabel;
		private UILabel descriptionLeftCutlassLabel;
		private UILabel leftCutlassAmountLabel;
		
		private UILabel nameRightCutlassLabel;
		private UILabel descriptionRightCutlassLabel;
		private UILabel rightCutlassAmountLabel;
		
		public PlayerCutlassPromotionalPopUpView()
		{
			
		}
		
		[Inject]
		public PlayerCutlassPromotionalPopUpPresentation presentation
		{
			private get;
			set;
		}
		
		public override void Start ()
		{
			base.Start ();
			SetUpLabels();
			SetUpCutlasses();
			SetUpDisplay();
			
			// Pop is called on both buttons whether or not SetUpDisplay hid one of them.
			PopingButtonUtil.Pop(buyLeftCutlassButton);
			PopingButtonUtil.Pop(buyRightCutlassButton);
		}
		
		private void SetUpLabels()
		{
			nameLeftCutlassLabel = nameLeftCutlass.GetComponent<UILabel>();
			nameLeftCutlassLabel.text = presentation.GetName(leftCutlssType);
			
			descriptionLeftCutlassLabel = descriptionLeftCutlass.GetComponent<UILabel>();
			descriptionLeftCutlassLabel.text = presentation.GetSpecialAbility(leftCutlssType);
			
			leftCutlassAmountLabel = leftCutlassAmount.GetComponent<UILabel>();
			leftCutlassAmountLabel.text = presentation.GetAmount(leftCutlssType);
			
			rightCutlassAmountLabel = rightCutlassAmount.GetComponent<UILabel>();
			rightCutlassAmountLabel.text = presentation.GetAmount(rightCutlssType);
			
			nameRightCutlassLabel = nameRightCutlass.GetComponent<UILabel>();
			nameRightCutlassLabel.text = presentation.GetName(rightCutlssType);
			
			descriptionRightCutlassLabel = descriptionRightCutlass.GetComponent<UILabel>();
			descriptionRightCutlassLabel.text = presentation.GetSpecialAbility(rightCutlssType);
		}
		
		private void SetUpDisplay()
		{
			if (presentation.DoesOwnPlayerCutlass(leftCutlssType))
			{
				buyLeftCutlassButton.SetActive(false);
			}
			if (presentation.DoesOwnPlayerCutlass(rightCutlssType))
			{
				buyRightCutlassButton.SetActive(false);
			}
		}
		
		private void SetUpCutlasses()
		{
			// The model is reparented under its holder and moved to layer 14 with all its
			// descendants. It then gets a fixed side-specific position and scale in the holder's
			// space, while its rotation is written as world eulerAngles rather than local.
			GameObject leftCutlass = presentation.GetPlayerCutlass(leftCutlssType);
			leftCutlass.transform.parent = leftCutlassHolder.transform;
			SetLayerRecursively(leftCutlass, 14);
			leftCutlass.transform.localPosition = new Vector3(-373, -165, -100);
			leftCutlass.transform.eulerAngles = new Vector3(303, 92, 272);
			leftCutlass.transform.localScale = new Vector3(277, 277, 277);
			
			// Runs after the generic placement so that it can overwrite it.
			SpecialCase(leftCutlssType, false, leftCutlass);
			
			GameObject rightCutlass = presentation.GetPlayerCutlass(rightCutlssType);
			rightCutlass.transform.parent = rightCutlassHolder.transform;
			SetLayerRecursively(rightCutlass, 14);
			rightCutlass.transform.localPosition = new Vector3(181, -149, -100);
			rightCutlass.transform.eulerAngles = new Vector3(-60, -76, 613);
			rightCutlass.transform.localScale = new Vector3(277, 277, 277);
			
			SpecialCase(rightCutlssType, true, rightCutlass);
		}
		
		/// <summary>
		/// Only the Ukelele gets its own placement, with one set of values per side; every other
		/// type keeps the values from SetUpCutlasses. The scale written here equals the one already
		/// set.
		/// </summary>
		private void SpecialCase(PlayerCutlassType type, bool right, GameObject cutlass)
		{
			if (type == PlayerCutlassType.Ukelele && right)
			{
				cutlass.transform.localPosition = new Vector3(113, -49, -100);
				cutlass.transform.eulerAngles = new Vector3(59, 70, 73);
				cutlass.transform.localScale = new Vector3(277, 277, 277);
			}
			else if (type == PlayerCutlassType.Ukelele)
			{
				cutlass.transform.localPosition = new Vector3(-280, -49, -100);
				cutlass.transform.eulerAngles = new Vector3(49, 280, 278);
				cutlass.transform.localScale = new Vector3(277, 277, 277);
			}
		}
		
		private void SetLayerRecursively(GameObject go, int layerNumber)
		{
		    // Passing true includes inactive children, so hidden parts of the model also switch
		    // layer.
		    foreach (Transform trans in go.GetComponentsInChildren<Transform>(true))
			{
		    	trans.gameObject.layer = layerNumber;
		    }
		}
		
		/// <summary>
		/// Each button is compared in its own if, and each match forwards the side's configured
		/// type or the close request to the presentation.
		/// </summary>
		protected override void OnClick (GameObject hit)
		{
			if (hit == closeButton)
			{
				presentation.Close();
			}
			if (hit == buyLeftCutlassButton)
			{
				presentation.BuyPlayerCutlass(leftCutlssType);
			}
			if (hit == buyRightCutlassButton)
			{
				presentation.BuyPlayerCutlass(rightCutlssType);
			}
		}
	}
}
