using UnityEngine;
using IoC;

namespace View.WeeklyScoreBoardView
{
	/// <summary>
	/// Last week's prize: the rank the player finished the week at; the close button hides it.
	/// </summary>
	public class WeeklyScoreBoardPrizeScreenView : AbstractView
	{
		public GameObject rank;
		public GameObject closeButton;

		[Inject]
		public WeeklyScoreBoardPrizeScreenPresentation presentation { private get; set; }

		public override void Start()
		{
			base.Start();
			SetUpLabels();
		}

		public override void OnEnable()
		{
			if(presentation != null)
			{
				SetUpLabels();
			}
			base.OnEnable();
		}

		private void SetUpLabels()
		{
			rank.GetComponent<UILabel>().text = presentation.GetRankForPreviousWeek().ToString();
		}

		protected override void OnClick(GameObject hit)
		{
			if(hit == closeButton)
			{
				presentation.CloseButton();
			}
		}
	}
}
