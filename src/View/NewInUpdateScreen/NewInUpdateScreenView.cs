using UnityEngine;

namespace View.NewInUpdateScreen
{
	/// <summary>
	/// The "new in this update" screen; its close button hides it.
	/// </summary>
	public class NewInUpdateScreenView : AbstractView
	{
		public GameObject closeButton;

		[IoC.Inject]
		public NewInUpdateScreenPresentation presentation { private get; set; }

		protected override void OnClick(GameObject hit)
		{
			if(hit == closeButton)
			{
				presentation.CloseButton();
			}
		}
	}
}
