/*
 * Upsell screen for a trial item that shows one 3D model of the item together with its price and
 * buy and close buttons. GenerateItem asks the presentation for a character, then a cutlass, a gun
 * and a projectile, and places the first one returned under this object with a pose for that kind.
 * SetUpData then fills the price labels and picks the currency icon and colours. The model exists
 * only while the screen is enabled: OnDisable destroys it and OnEnable builds a new one.
 */
using UnityEngine;
using IoC;

namespace View
{
	public class TrialUpsellScreenView : AbstractView
	{	
		public GameObject buyButton;
		public GameObject originalAmount;
		public GameObject newAmount;
		public GameObject closeButton;
		public GameObject buyNow;
		public GameObject premiumCurrency;
		public GameObject softCurrency;
		public GameObject cross;
		
		/// <summary>
		/// The model currently shown; GenerateItem creates it and OnDisable destroys it.
		/// </summary>
		private GameObject item;
		
		public TrialUpsellScreenView() 
		{
		}
		
		[Inject]
		public TrialUpsellScreenPresentation presentation
		{
			private get;
			set;
		}
		
		public override void Start ()
		{
			base.Start();
			
			GenerateItem();
			SetUpData();
		}
		
		public override void OnEnable()
		{
			base.OnEnable();
			// Unity calls OnEnable before Start on first activation. The null check skips the
			// build while presentation is unset, leaving it to Start, and later re-enables rebuild
			// the model that OnDisable removed.
			if (presentation != null)
			{
				GenerateItem();
				SetUpData();
			}
		}
		
		public override void OnDisable ()
		{
			base.OnDisable ();
			if (item != null)
			{
				Destroy(item);
			}
		}
		
		private void GenerateItem()
		{
			// The call order sets priority: the first non-null result wins and the remaining kinds
			// are not requested. If all four are null, item stays null and nothing is placed.
			item = presentation.GetPlayerCharacter();
			if (item != null)
			{
				Character();
				return;
			}
			
			item = presentation.GetPlayerCutlass();
			if (item != null)
			{
				Cutlass();
				return;
			}
			
			item = presentation.GetPlayerGun();
			if (item != null)
			{
				Gun();
				return;
			}
			
			item = presentation.GetPlayerProjectile();
			if (item != null)
			{
				Projectile();
				return;
			}
		}
		
		private void Character()
		{
			item.transform.parent = gameObject.transform;
			// Only characters get the idle animation. Each kind then gets its own fixed local
			// position and scale, and every kind ends on layer 14.
			SetAnimation(item);
			item.transform.localPosition = new Vector3(0, -30, 0);
			item.transform.localScale = new Vector3(130, 130, 130);
			SetLayerRecursively(item, 14);
		}
		
		private void Cutlass()
		{
			item.transform.parent = gameObject.transform;
			// Weapon kinds also get a fixed local rotation, while characters keep the rotation
			// they come with.
			item.transform.localPosition = new Vector3(-20, 20, 0);
			item.transform.localEulerAngles = new Vector3(308, 102, 90);
			item.transform.localScale = new Vector3(190, 190, 190);
			SetLayerRecursively(item, 14);
		}
		
		private void Gun()
		{
			item.transform.parent = gameObject.transform;
			item.transform.localPosition = new Vector3(0, 60, 0);
			item.transform.localEulerAngles = new Vector3(280, 353, 36);
			item.transform.localScale = new Vector3(190, 190, 190);
			SetLayerRecursively(item, 14);
		}
		
		private void Projectile()
		{
			item.transform.parent = gameObject.transform;
			item.transform.localPosition = new Vector3(0, 60, 0);
			item.transform.localEulerAngles = new Vector3(286, 300, 106);
			item.transform.localScale = new Vector3(190, 190, 190);
			SetLayerRecursively(item, 14);
		}
		
		private void SetLayerRecursively(GameObject go,int layerNumber)
		{
		    foreach (Transform trans in go.GetComponentsInChildren<Transform>(true))
			{
		        trans.gameObject.layer = layerNumber;
		    }
		}
		
		private void SetAnimation(GameObject pirate)
		{
			Animation anim = pirate.animation;
			// The model must have an Animation component with a "Menu_Idle" clip, which is set to
			// loop so the idle repeats while the screen is open.
			AnimationState stateClip = anim["Menu_Idle"];
			stateClip.wrapMode = WrapMode.Loop;
			stateClip.enabled = true;

			anim.Play("Menu_Idle");
		}
		
		private void SetUpData()
		{
			UILabel buyNowText = buyNow.GetComponent<UILabel>();
			buyNowText.text = presentation.BuyNowText();
			
			UILabel originalAmountText = originalAmount.GetComponent<UILabel>();
			originalAmountText.text = presentation.OriginalAmount().ToString();
			
			UILabel newAmountText = newAmount.GetComponent<UILabel>();
			newAmountText.text = presentation.NewAmount().ToString();
			
			// Premium currency shows its icon with one colour pair; any other payment type shows
			// the soft-currency icon with the other pair, applied to both price labels.
			if (presentation.GetPaymentType() == InternalPaymentType.PremiumCurrency)
			{
				premiumCurrency.SetActive(true);
				softCurrency.SetActive(false);
				
				Color colorText = TextColortUtil.ConvertColor(255, 255, 255);
				Color colorEffect = TextColortUtil.ConvertColor(31, 107, 0);
				
				originalAmountText.color = colorText;
				originalAmountText.effectColor = colorEffect;
				
				newAmountText.color = colorText;
				newAmountText.effectColor = colorEffect;
			}
			else
			{
				softCurrency.SetActive(true);
				premiumCurrency.SetActive(false);
				
				Color colorText = TextColortUtil.ConvertColor(255, 220, 49);
				Color colorEffect = TextColortUtil.ConvertColor(128, 57, 1);
				
				originalAmountText.color = colorText;
				originalAmountText.effectColor = colorEffect;
				
				newAmountText.color = colorText;
				newAmountText.effectColor = colorEffect;
			}
			
			// Without a discount the cross and new price are hidden, and the original price sits
			// lower and larger (y -5, scale 35). With a discount both are shown and the original
			// price moves up to y 10 at scale 27.
			if (!presentation.IsDiscount())
			{
				cross.SetActive(false);
				newAmount.SetActive(false);
				originalAmount.transform.localPosition = new Vector3(13.5f, -5, 0);
				originalAmount.transform.localScale = new Vector3(35, 35, 1);
			}
			else
			{
				cross.SetActive(true);
				newAmount.SetActive(true);
				originalAmount.transform.localPosition = new Vector3(13.5f, 10, 0);
				originalAmount.transform.localScale = new Vector3(27, 27, 1);
			}
		}
		
		protected override void OnClick (GameObject hit)
		{
			// The buy and close checks are separate ifs, each forwarding its click straight to the
			// presentation.
			if (hit == buyButton)
			{
				presentation.BuyButton();
			}
			
			if (hit == closeButton)
			{
				presentation.CloseButton();
			}
		}
	}
}
