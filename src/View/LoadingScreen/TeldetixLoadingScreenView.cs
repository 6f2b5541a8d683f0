/*
 * Hides the loading text; after three seconds it shows the text and broadcasts GO_TO_TITLE_SCENE.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

namespace View.LoadingScreen
{
	public class TeldetixLoadingScreenView : MonoBehaviour 
	{
		public GameObject loadingText;

		public void Start () 
		{
			loadingText.SetActive (false);
			StartCoroutine ( Complete () );
		}

		private IEnumerator Complete()
		{
			yield return new WaitForSeconds ( 3.0f );
			loadingText.SetActive (true);
			Messenger.Broadcast ("GO_TO_TITLE_SCENE");
		}
	}
}
