using UnityEngine;

namespace View.MenuScreen
{
	/// <summary>
	/// The mystery box prize list; back returns to the screen that opened it.
	/// </summary>
	public class MysteryBoxPrizesScreenView : AbstractView
	{
		public GameObject backButton;

		[IoC.Inject]
		public MysteryBoxPrizesScreenPresentation presentation { private get; set; }

		protected override void OnClick(GameObject hit)
		{
			if (hit == backButton)
			{
				presentation.BackButton();
			}
		}
	}
}
