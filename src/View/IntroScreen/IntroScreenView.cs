/*
 * While enabled, it listens to every click through NGUI's generic event handler and broadcasts
 * GO_TO_GAME_LOADING_SCENE when the touched object is the skip button. OnDisable removes the
 * handler, so repeated enables don't stack it.
 */
using UnityEngine;

namespace View.IntroScreen
{
	public class IntroScreenView : MonoBehaviour
	{		
		public GameObject skipButton;

		public void OnEnable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick += this.OnClickDelegate;
		}

		void OnClickDelegate(GameObject obj)
		{
			if (UICamera.currentTouch.current != null)
			{
				var curButton = UICamera.currentTouch.current;
				
				if (curButton == skipButton)
				{
					Messenger.Broadcast (MessengerEvents.GO_TO_GAME_LOADING_SCENE);					
				} 
			}		
		}
		
		public void OnDisable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick -= this.OnClickDelegate;
		}
	}
}
