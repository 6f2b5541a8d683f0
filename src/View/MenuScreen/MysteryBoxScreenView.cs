using UnityEngine;

namespace View.MenuScreen
{
	/// <summary>
	/// The mystery box reveal: opening the box grants its prize and shows what it was and how
	/// much; the prize list can be looked at, and closing goes on to the next box or the menu.
	/// </summary>
	public class MysteryBoxScreenView : AbstractView
	{
		public GameObject openButton;
		public GameObject prize;
		public GameObject prizeAmount;
		public GameObject viewPrizesButton;
		public GameObject closeButton;

		[IoC.Inject]
		public MysteryBoxScreenPresentation presentation { private get; set; }

		/// <summary>
		/// Kept while the prize list is looked at, so coming back does not open the box again.
		/// </summary>
		private bool opened;

		public override void OnEnable()
		{
			base.OnEnable();
			Display();
		}

		private void Display()
		{
			openButton.SetActive(!opened);
			prize.SetActive(opened);
			prizeAmount.SetActive(opened);
			closeButton.SetActive(opened);
		}

		private string PrizeName(MysteryBoxPrize drawn)
		{
			switch (drawn.type)
			{
				case MysteryBoxType.regular:
					return drawn.regular.ToString();
				case MysteryBoxType.premium:
					return drawn.premium.ToString();
				default:
					return drawn.grandPrize.ToString();
			}
		}

		protected override void OnClick(GameObject hit)
		{
			if (hit == openButton)
			{
				opened = true;
				presentation.AwardPrize();
				prize.GetComponent<UILabel>().text = PrizeName(presentation.GetPrize());
				prizeAmount.GetComponent<UILabel>().text = presentation.GetPrizeAmount().ToString();
				Display();
			}

			if (hit == viewPrizesButton)
			{
				presentation.ViewPrizes();
			}

			if (hit == closeButton)
			{
				opened = false;
				presentation.CloseScreen();
			}
		}
	}
}
