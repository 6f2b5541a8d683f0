/*
 * Sends a tap on the back button of the not-enough-coins screen to the presentation and ignores
 * other taps.
 */
using IoC;
using UnityEngine;

namespace View.NotEnoughCoinsScreen
{
	public class NotEnougCoinsScreenView : AbstractView
	{
		public GameObject backButton;

		[Inject]
		public NotEnoughCoinsScreenPresentation presentation { private get; set; }

		protected override void OnClick(GameObject hit)
		{
			if (!(hit == backButton))
				return;
			presentation.BackButton();
		}
	}
}
