/*
 * Shows and hides a localized tutorial pop-up in response to messages that carry a localization
 * key. The last key is kept, so on a language change, while the tutorial is playing, the pop-up
 * can be rebuilt in the new language.
 */
using UnityEngine;
using System.Collections;
using IoC;
using Stateless;
using StateManager.GameEvent;

namespace View.TutorialScreen
{
	public class TutorialScreenView : MonoBehaviour
	{
		[Inject] public TutorialModel tutorialModel {private get;set;}
		
		public GameObject panel;
		
		public GameObject popUp;
		public GameObject popUpText;

		private UILabel popUpLabel;
		private string keyString;
		
		public void Start()
		{
			MonoInjection.Inject(this);
			SetUpLabels();
			Listeners();
			HidePopUp();
		}
		
		private void SetUpLabels()
		{
			popUpLabel = popUpText.GetComponent<UILabel>();
		}
		
		private void Listeners()
		{
			Messenger.AddListener<string>("DISPLAY_POPUP_TEXT", DisplayPopUp);
			Messenger.AddListener("HIDE_POPUP_TEXT", HidePopUp);
			Messenger.AddListener<LanguageType>("CHANGE_LANGUAGE", ChangeLanguage);
		}
		
		private void ChangeLanguage(LanguageType lang)
		{
			if(popUpLabel != null && tutorialModel.playTutorial)
			{
				Coroutiner.StartCoroutine(ChangeLanguage());
			}
		}
		
		/// <summary>
		/// After the frame ends, the pop-up is redrawn from the stored key, and the panel is turned
		/// off for one frame and then back on.
		/// </summary>
		private IEnumerator ChangeLanguage()
		{
			yield return new WaitForEndOfFrame();
			HidePopUp();
			DisplayPopUp(keyString);
			panel.SetActive(false);
			yield return null;
			panel.SetActive(true);
		}
	
		private void DisplayPopUp(string key)
		{
			keyString = key;
			popUpLabel.text = Localization.instance.Get(key);
			popUp.SetActive(true);
			Vector3 localScale = new Vector3(0.9f,0.9f,1f);
			popUp.transform.localScale = localScale;
			TweenScale.Begin(popUp, 0.1f, Vector3.one);
		}

		private void HidePopUp()
		{
			Vector3 localScale = new Vector3(0.9f,0.9f,1f);
			// Shrinks the pop-up to 90% over 0.1 seconds and deactivates it once the tween ends;
			// DisplayPopUp reverses this.
			TweenScale.Begin(popUp, 0.1f, localScale).onFinished = delegate (UITweener tween){
				popUp.SetActive(false);
			};
		}
	}
}
