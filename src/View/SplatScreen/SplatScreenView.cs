/*
 * Activates the orange or green splat screen to match the injected presentation's flags, on Start
 * and again whenever the object is re-enabled after injection.
 */
using UnityEngine;
using IoC;

namespace View.SplatScreen
{
	public class SplatScreenView : MonoBehaviour
	{
		public GameObject orangeSplatScreen;
		public GameObject greenSplatScreen;
		
		[Inject] public SplatScreenPresentation presentation {private get;set;}
		
		public void Start()
		{
			MonoInjection.Inject(this);
			DisplaySplat();
		}
		
		public void OnEnable()
		{
			if(presentation != null)
			{
				DisplaySplat();
			}
		}
		
		private void DisplaySplat()
		{
			// Orange wins if both flags are set; if neither is set, both objects keep their
			// current state.
			if(presentation.orange)
			{
				orangeSplatScreen.SetActive(true);
				greenSplatScreen.SetActive(false);
			}
			else if(presentation.green)
			{
				greenSplatScreen.SetActive(true);
				orangeSplatScreen.SetActive(false);
			}
		}
	}
}
