/*
 * Shows a promotional pop-up offering two player characters, one per side, whose types are set in
 * the scene. Start fills each side's name, ability and price labels from the presentation. It
 * places each character model under its holder with fixed transforms, layer 14 and a looping idle
 * animation. It hides the buy button for any character already owned. Clicks on close or either
 * buy button go to the presentation, the buy calls carrying that side's type.
 */
using UnityEngine;

namespace View.MenuScreen.PromotionalPopUps {
	public class PlayerCharacterPromotionalPopUpView : AbstractView
	{
		public GameObject closeButton;

		public GameObject buyLeftPirate;
		public GameObject nameLeftPirate;
		public GameObject descriptionLeftPirate;
		public GameObject leftPirateAmount;
		public GameObject leftPirateHolder;
		public PlayerCharacterType leftPirateType;

		public GameObject buyRightPirate;
		public GameObject nameRightPirate;
		public GameObject descriptionRightPirate;
		public GameObject rightPirateAmount;
		public GameObject rightPirateHolder;
		public PlayerCharacterType rightPirateType;

		private UILabel nameLeftPirateLabel;
		private UILabel descriptionLeftPirateLabel;
		private UILabel leftPirateAmountLabel;

		private UILabel nameRightPirateLabel;
		private UILabel descriptionRightPirateLabel;
		private UILabel rightPirateAmountLabel;

		[IoC.Inject]
		public PlayerCharacterPromotionalPopUpPresentation presentation { private get; set; }

		public override void Start()
		{
			base.Start();
			SetUpLabels();
			SetUpPirates();
			SetUpDisplay();

			PopingButtonUtil.Pop(buyLeftPirate);
			PopingButtonUtil.Pop(buyRightPirate);
		}

		private void SetUpLabels()
		{
			nameLeftPirateLabel = nameLeftPirate.GetComponent<UILabel>();
			nameLeftPirateLabel.text = presentation.GetName(leftPirateType);

			descriptionLeftPirateLabel = descriptionLeftPirate.GetComponent<UILabel>();
			descriptionLeftPirateLabel.text = presentation.GetSpecialAbility(leftPirateType);

			leftPirateAmountLabel = leftPirateAmount.GetComponent<UILabel>();
			leftPirateAmountLabel.text = presentation.GetAmount(leftPirateType);

			nameRightPirateLabel = nameRightPirate.GetComponent<UILabel>();
			nameRightPirateLabel.text = presentation.GetName(rightPirateType);

			descriptionRightPirateLabel = descriptionRightPirate.GetComponent<UILabel>();
			descriptionRightPirateLabel.text = presentation.GetSpecialAbility(rightPirateType);

			rightPirateAmountLabel = rightPirateAmount.GetComponent<UILabel>();
			rightPirateAmountLabel.text = presentation.GetAmount(rightPirateType);
		}

		private void SetUpPirates()
		{
			// Each model is parented before its transform is set, so localPosition and localScale
			// are relative to the holder; eulerAngles is a world rotation, unaffected by the
			// holder's rotation.
			GameObject leftPirate = presentation.GetPlayerCharacter(leftPirateType);
			leftPirate.transform.parent = leftPirateHolder.transform;
			// Layer 14 is applied to the model and all of its children, not only the root.
			SetLayerRecursively(leftPirate, 14);
			SetAnimation(leftPirate);
			leftPirate.transform.localPosition = new Vector3(-326f, -209f, -324f);
			leftPirate.transform.eulerAngles = new Vector3(-15.5f, -7.6f, 3f);
			leftPirate.transform.localScale = new Vector3(190f, 190f, 190f);

			GameObject rightPirate = presentation.GetPlayerCharacter(rightPirateType);
			rightPirate.transform.parent = rightPirateHolder.transform;
			SetLayerRecursively(rightPirate, 14);
			SetAnimation(rightPirate);
			rightPirate.transform.localPosition = new Vector3(130.7f, -211f, -210f);
			rightPirate.transform.eulerAngles = new Vector3(350f, 9f, 358f);
			rightPirate.transform.localScale = new Vector3(190f, 190f, 190f);
		}

		private void SetLayerRecursively(GameObject go, int layerNumber)
		{
			// Passing true includes inactive children, so parts switched on later carry the same
			// layer.
			foreach (Transform trans in go.GetComponentsInChildren<Transform>(true)) {
				trans.gameObject.layer = layerNumber;
			}
		}
		
		private void SetAnimation(GameObject pirate)
		{
			Animation anim = pirate.animation;
			// The model must carry a clip named Menu_Idle; Loop wrap mode keeps the idle playing
			// instead of stopping after one pass.
			AnimationState animState = anim["Menu_Idle"];
			animState.wrapMode = WrapMode.Loop;
			animState.enabled = true;
			anim.Play("Menu_Idle");
		}

		private void SetUpDisplay()
		{
			// Owned characters lose their buy button; unowned ones keep the button that Start made
			// pop.
			if(presentation.DoesOwnPlayerCharacter(leftPirateType))
			{
				buyLeftPirate.SetActive(false);
			}

			if(presentation.DoesOwnPlayerCharacter(rightPirateType))
			{
				buyRightPirate.SetActive(false);
			}
		}

		protected override void OnClick(GameObject hit)
		{
			if(hit == closeButton)
			{
				presentation.Close();
			}

			if(hit == buyLeftPirate)
			{
				presentation.BuyPlayerCharacter(leftPirateType);
			}

			if(hit == buyRightPirate)
			{
				presentation.BuyPlayerCharacter(rightPirateType);
			}
		}
	}
}
