using UnityEngine;
using IoC;

namespace View.WeeklyScoreBoardView
{
	/// <summary>
	/// The weekly scoreboard screen of the menu: the board itself is its WeeklyScoreBoardGameView;
	/// the back button returns to the menu.
	/// </summary>
	public class WeeklyScoreBoardScreenView : AbstractView
	{
		public GameObject backButton;

		[Inject]
		public WeeklyScoreBoardScreenPresentation presentation { private get; set; }

		protected override void OnClick(GameObject hit)
		{
			if(hit == backButton)
			{
				presentation.BackButton();
			}
		}
	}
}
