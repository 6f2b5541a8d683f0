/*
 * Gives the presentation the popup holder and keeps the count label in sync by rewriting it each
 * time countPropertyChanged is raised.
 */
using UnityEngine;

namespace View.MenuScreen
{
	public class FreeRubyConfirmScreenView : MonoBehaviour 
	{
		public GameObject holder;
		public GameObject count;

		private UILabel countLabel;

		[IoC.Inject]
		public FreeRubyConfirmScreenPresentation presentation { private get; set; }
	
		public void Start()
		{
			MonoInjection.Inject ( this );
			countLabel = count.GetComponent<UILabel> ();
			presentation.holder = holder;
			presentation.RegisterPropertyUpdate ( presentation.countPropertyChanged, UpdateCount );
		}

		private void UpdateCount()
		{
			countLabel.text = presentation.countValue.ToString ();
		}
	}
}
