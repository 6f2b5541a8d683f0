using UnityEngine;

namespace View.DailyChallenge
{
	/// <summary>
	/// The daily challenge screen: the time left today, the map pieces still to find and the next
	/// reward, with the streak on its day panels. The back button returns to the menu.
	/// </summary>
	public class DailyChallengeScreenView : AbstractView
	{
		public GameObject backButton;
		public GameObject timeLeft;
		public GameObject piecesLeft;
		public GameObject nextReward;
		public GameObject complete;

		[IoC.Inject]
		public DailyChallengeScreenPresentation presentation { private get; set; }

		public override void Start()
		{
			base.Start();
			presentation.RegisterPropertyUpdate(presentation.stateUpdatePropertyChanged, SetUpLabels);
			SetUpLabels();
		}

		public override void OnEnable()
		{
			// Skips the first OnEnable, before Start has injected presentation. Each later opening
			// checks the clock, so a day that has passed starts anew.
			if(presentation != null)
			{
				presentation.CheckForNextChallenge();
				SetUpLabels();
			}
			base.OnEnable();
		}

		public void Update()
		{
			timeLeft.GetComponent<UILabel>().text = presentation.TimeLeft();
		}

		private void SetUpLabels()
		{
			piecesLeft.GetComponent<UILabel>().text = presentation.PiecesLeftToCollectText();
			nextReward.GetComponent<UILabel>().text = presentation.NextDailyRewardAmountLabel();
			complete.SetActive(presentation.CompeletedDailyChallenge());
		}

		protected override void OnClick(GameObject hit)
		{
			if(hit == backButton)
			{
				presentation.BackButton();
			}
		}
	}
}
