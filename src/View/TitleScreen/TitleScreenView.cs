/*
 * Drives the title screen: it picks the logo for the build platform, then either moves on to the
 * next scene or shows the login buttons. On a Tencent build without a login, the QQ and WeChat
 * buttons start a login, and a TENCENT_LOGIN_FAIL message brings the buttons back. Leaving is a
 * two-second delay followed by a LEAVE_TITLE_SCENE broadcast.
 */
using UnityEngine;
using System.Collections;
using IoC;

namespace View.TitleScreen
{
	public class TitleScreenView : AbstractView
	{	
		[Inject] public IShowAlert showAlert {private get;set;}
		[Inject] public ITencentPlatform tencentPlatform {private get;set;}
		[Inject] public TutorialModel tutorialModel { private get; set; }
		[Inject] public IPermanentDataService permanentDataService {private get;set;}
		
		public GameObject buttonHolder;
		public GameObject qqMobileButton;
		public GameObject weChatButton;
		public GameObject alneVikLogo;
		public GameObject tencentLogo;
		
		public override void Start()
		{
			base.Start();
			Messenger.AddListener("TENCENT_LOGIN_FAIL", DisplayButtons);
			Logo();
			Buttons();
		}
		
		private void Logo()
		{
			if(BuildVersion.IsTencentPlatform())
			{
				tencentLogo.SetActive(true);
				alneVikLogo.SetActive(false);
			}
			else
			{
				tencentLogo.SetActive(false);
				alneVikLogo.SetActive(true);
			}
		}
		
		private void Buttons()
		{
			HideButtons();
			// Non-Tencent builds and logged-in Tencent users skip the buttons; when the purchase
			// warning is shown, leaving waits for the alert's button.
			if(BuildVersion.IsTencentPlatform() == false || tencentPlatform.IsLoggedIn())
			{
				if(DisplayIapWarning() == false)
				{
					PlayNextScene();
				}
			}
			else
			{
				DisplayButtons();
			}
		}
		
		/// <summary>
		/// The string parameter is ignored; it lets this method be passed as the alert's button
		/// callback.
		/// </summary>
		private void PlayNextScene(string buttonPress = "")
		{
			Coroutiner.StartCoroutine(NextScene());
		}
		
		private bool DisplayIapWarning()
		{
			// Warns only on non-Tencent builds, while the tutorial is pending and lastLoggedIn is
			// zero.
			if(BuildVersion.IsTencentPlatform() == false && tutorialModel.playTutorial && permanentDataService.lastLoggedIn == 0)
			{
				string message = Localization.instance.Get("inAppPurchaseWarning");
				string[] buttons = new string[1]{Localization.instance.Get("ok")};
				showAlert.Alert(string.Empty, message, buttons, PlayNextScene);
				return true;
			}
			return false;
		}
		
		private void HideButtons()
		{
			buttonHolder.SetActive(false);
		}
		
		private void DisplayButtons()
		{
			buttonHolder.SetActive(true);
		}
		
		private IEnumerator NextScene()
		{
			yield return new WaitForSeconds(2f);
			Messenger.Broadcast("LEAVE_TITLE_SCENE");
		}
		
		protected override void OnClick(GameObject hit)
		{
			if(hit == qqMobileButton)
			{
				tencentPlatform.Login(TencentPlatform.qq);
			}
		
			if(hit == weChatButton)
			{
				tencentPlatform.Login(TencentPlatform.weChat);
			}
		}
	}
}
