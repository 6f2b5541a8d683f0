using UnityEngine;

namespace View.UltimateMysteryBoxScreen
{
	/// <summary>
	/// What the ultimate mystery box can hold; the back button returns to the box.
	/// </summary>
	public class UltimateMysteryBoxPrizesScreenView : AbstractView
	{
		public GameObject backButton;

		[IoC.Inject]
		public UltimateMysteryBoxPrizesScreenPresentation presentation { private get; set; }

		protected override void OnClick(GameObject hit)
		{
			if(hit == backButton)
			{
				presentation.BackButton();
			}
		}
	}
}
