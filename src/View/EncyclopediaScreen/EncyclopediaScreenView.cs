using UnityEngine;

namespace View.EncyclopediaScreen
{
	/// <summary>
	/// The encyclopedia screen; its back button returns to the screen that opened it.
	/// </summary>
	public class EncyclopediaScreenView : AbstractView
	{
		public GameObject backButton;

		[IoC.Inject]
		public EncyclopediaScreenPresentation presentation { private get; set; }

		protected override void OnClick(GameObject hit)
		{
			if(hit == backButton)
			{
				presentation.BackButton();
			}
		}
	}
}
