using UnityEngine;
using System.Collections.Generic;
using System.Collections;

namespace View.LoadingScreen
{
	/// <summary>
	/// Shows one random tip, then requests the game, menu or title scene.
	/// </summary>
	public class MenuLoadingScreenView : MonoBehaviour 
	{
		public MenuSceneToLoad sceneToLoad;
		public List<GameObject> tips;

		private UILabel tip;

		public void Start () 
		{
			MonoInjection.Inject ( this );
			SetTipBar ();
			Coroutiner.StartCoroutine ( StartLoading () );
		}

		private IEnumerator StartLoading()
		{
			if(sceneToLoad == MenuSceneToLoad.TitleScene)
			{
			    // Only the title scene target waits two seconds.
			    yield return new WaitForSeconds(2.0f);
			}

			switch(sceneToLoad)
			{
			case MenuSceneToLoad.GameScene:
			    Messenger.Broadcast ("GO_TO_GAME_SCENE");
			    break;
			case MenuSceneToLoad.MenuScene:
			    Messenger.Broadcast ("GO_TO_MENU_SCENE");
			    break;
			case MenuSceneToLoad.TitleScene:
			    Messenger.Broadcast ("GO_TO_TITLE_SCENE");
			    break;
			}
		}

		private void SetTipBar()
		{
			//Set tip for scene
			if (tips != null && tips.Count > 0) 
			{
				// Any tip is equally likely; indices run from 0 to Count - 1.
				int tipPosition = UnityEngine.Random.Range ( 0, tips.Count );
				GameObject tipToShow = tips[tipPosition];
				tipToShow.SetActive (true);
			}
		}
	}
}
