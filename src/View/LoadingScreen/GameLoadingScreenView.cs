/*
 * Shows one random tip on the loading screen. Half a second after Start, it broadcasts a request
 * for the game or menu scene, chosen by sceneToLoad.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

namespace View.LoadingScreen
{
	public class GameLoadingScreenView : MonoBehaviour 
	{
		public SceneToLoad sceneToLoad;
		public List<GameObject> tips;
		public List<GameObject> socialTips;

		private UILabel tip;

		public void Start () 
		{
			SetTipBar ();
			Coroutiner.StartCoroutine ( StartLoading () );
		}

		private IEnumerator StartLoading()
		{
			yield return new WaitForSeconds(0.5f);

			switch(sceneToLoad)
			{
			case SceneToLoad.GameScene:
			    Messenger.Broadcast ("GO_TO_GAME_SCENE");
			    break;
			case SceneToLoad.MenuScene:
			    Messenger.Broadcast ("GO_TO_MENU_SCENE");
			    break;
			}
		}

		private void SetTipBar()
		{
			int totalTipCount = tips.Count + socialTips.Count;

			//Set tip for scene
			if (tips != null && totalTipCount > 0) 
			{
				GameObject tipToShow = null;
				// The integer Random.Range excludes its maximum. Example: 3 tips and 2 social tips
				// give 0 to 4, where 3 and 4 pick socialTips[0] and socialTips[1].
				int tipPosition = UnityEngine.Random.Range ( 0, totalTipCount );

				if (tipPosition < tips.Count)
				{
					tipToShow = tips[tipPosition];
				}
				else if (!BuildVersion.IsTencentPlatform())
				{
					int tipPrefabPosition = tipPosition - tips.Count;
					Debug.Log ("socialTip " + tipPrefabPosition);
					tipToShow = socialTips[tipPrefabPosition];
				}
				else
				{
					Debug.Log ("tencent build, using tip 1");
					tipToShow = tips[0];
				}

				tipToShow.SetActive (true);
			}
		}
	}
}
