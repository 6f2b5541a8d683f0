/*
 * Injects its dependencies on Start, then hands the scene's highScoreHolder object to the injected
 * presentation.
 */
using UnityEngine;

namespace View.HighScoreScreen
{
	public class HighScoreScreenView : MonoBehaviour
	{		
		[IoC.Inject]
		public HighScoreScreenPresentation presentation { private get; set; }

		public GameObject highScoreHolder;
		
		public void Start()
		{
			MonoInjection.Inject (this);
			presentation.highScoreHolder = highScoreHolder;
		}
	}
}
