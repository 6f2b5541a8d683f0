/*
 * Drives the settings screen. Start adjusts which buttons show for the platform and sets the music
 * and sound toggles. OnClick forwards each button to the presentation and refreshes a toggle's on
 * and off icons right after it is pressed. On the Tencent platform the Facebook, about-us and
 * language buttons are hidden and the button grid is shifted, while other platforms show Facebook
 * and keep the layout.
 */
using UnityEngine;
namespace View.SettingsScreen
{
	public class SettingsScreenView : AbstractView 
	{
		public GameObject backButton;
		public GameObject languageButton;
		public GameObject facebookButton;
		public GameObject tencentLogoutButton;
		public GameObject tutorialButton;
		public GameObject musicButton;
		public GameObject soundEffectsButton;
		public GameObject helpSupportButton;
		public GameObject aboutUsButton;
		public GameObject debugLanguageButton;

		public GameObject musicOn;
		public GameObject musicOff;
		public GameObject soundEffectsOn;
		public GameObject soundEffectsOff;

		public GameObject qqLogOut;
		public GameObject weChatLogOut;
		public GameObject noneLogOut;

		public GameObject gridHolder;

		[IoC.Inject]
		public SettingsScreenPresentation presentation{ private get; set; }
		/// <summary>
		/// Scene passed to the presentation when Back is pressed.
		/// </summary>
		public GameScenes scene;

		public override void Start()
		{
			base.Start();
			if (Application.platform == RuntimePlatform.WP8Player) {
				HideAboutUsButton();
			}
			SocialButtons();
			MusicState ();
			SoundEffectsState ();
		}

		private void SocialButtons()
		{
			if (BuildVersion.IsTencentPlatform ()) {
				tencentLogoutButton.SetActive (true);
				// With QQ/WeChat disabled the neutral logout icon shows; otherwise the icon
				// follows the presentation's platform, and a platform matching neither leaves the
				// icons as they are.
				if (BuildVersion.qqWeChatEnabled == false) {
					noneLogOut.SetActive (true);
					qqLogOut.SetActive (false);
					weChatLogOut.SetActive (false);
				} else if(presentation.GetTencentPlatform() == TencentPlatform.qq){
					qqLogOut.SetActive (true);
					weChatLogOut.SetActive (false);
					noneLogOut.SetActive (false);
				} else if (presentation.GetTencentPlatform () == TencentPlatform.weChat) {
					weChatLogOut.SetActive (true);
					qqLogOut.SetActive (false);
					noneLogOut.SetActive (false);
				}
				facebookButton.SetActive (false);
				HideAboutUsButton();
				HideButtons ();
			}
			else {
				tencentLogoutButton.SetActive (false);
				facebookButton.SetActive (true);
			}
		}

		private void HideAboutUsButton()
		{
			// The about-us button may be unassigned, hence the null check; this method is reached
			// on Windows Phone 8 and on Tencent builds.
			if (aboutUsButton != null) {
				aboutUsButton.SetActive (false);
			}
		}

		private void HideButtons()
		{
			languageButton.SetActive (false);
			Vector3 gridLocalPostion = gridHolder.transform.localPosition;
			// Moves the grid 115 units along x after the language button is hidden.
			gridHolder.transform.localPosition = new Vector3 (gridLocalPostion.x + 115, gridLocalPostion.y, gridLocalPostion.z);
		}

		
		protected override void OnClick(GameObject hit)
		{
			if(hit == backButton)
				presentation.BackButton(scene);
			
			// The debug language button triggers the same presentation call as the normal one.
			if(hit == languageButton || hit == debugLanguageButton)
				presentation.LanguageButton();

			if(hit == facebookButton)
				presentation.FacebookButton();

			if(hit == tencentLogoutButton)
				presentation.TencentLogoutButton();
			
			if(hit == tutorialButton)
				presentation.TutorialButton();
			
			if(hit == musicButton)
			{
				presentation.MusicButton();
				// The icons are refreshed from presentation.muteMusic after the toggle, so they
				// reflect the state the presentation now holds.
				MusicState ();
			}
			
			if(hit == soundEffectsButton)
			{
				presentation.SoundEffectsButton ();
				SoundEffectsState ();
			}
			
			if(hit == helpSupportButton)
				presentation.HelpSupportButton ();
			
			if(hit == aboutUsButton)
				presentation.AboutUsButton ();
		}

		private void MusicState()
		{
			if(presentation.muteMusic)
			{
				musicOff.SetActive(true);
				musicOn.SetActive (false);
			}
			else
			{
				musicOff.SetActive(false);
				musicOn.SetActive (true);
			}
		}

		private void SoundEffectsState()
		{
			if(presentation.muteSoundEffects)
			{
				soundEffectsOff.SetActive (true);
				soundEffectsOn.SetActive (false);
			}
			else
			{
				soundEffectsOff.SetActive(false);
				soundEffectsOn.SetActive (true);
			}
		}
	}
}
