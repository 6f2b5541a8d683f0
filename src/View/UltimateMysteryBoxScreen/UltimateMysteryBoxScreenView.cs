using UnityEngine;

namespace View.UltimateMysteryBoxScreen
{
	/// <summary>
	/// The ultimate mystery box: the open button awards the prize and shows it in its place (a box
	/// is opened once), the prizes button lists what the box can hold, the close button moves on.
	/// </summary>
	public class UltimateMysteryBoxScreenView : AbstractView
	{
		public GameObject openButton;
		public GameObject viewPrizesButton;
		public GameObject closeButton;
		public GameObject prize;

		[IoC.Inject]
		public UltimateMysteryBoxScreenPresentation presentation { private get; set; }

		protected override void OnClick(GameObject hit)
		{
			if(hit == openButton)
			{
				presentation.AwardPrize();
				openButton.SetActive(false);
				prize.GetComponent<UILabel>().text = presentation.GetPrize() + " x" + presentation.GetPrizeAmount();
			}

			if(hit == viewPrizesButton)
			{
				presentation.ViewPrizes();
			}

			if(hit == closeButton)
			{
				presentation.CloseScreen();
			}
		}
	}
}
