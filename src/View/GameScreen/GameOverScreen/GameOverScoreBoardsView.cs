/*
 * Lays out the game-over score boards panel with two tabs, top scores and leaderboard: the active
 * tab's content is shown and the other tab's fade overlay is on. Start opens the top-scores tab,
 * then sizes the background by whether adverts are shown. On Tencent builds without a friends
 * leaderboard, it then hides the leaderboard button and widens the top-score header. Clicks switch
 * tabs.
 */
using IoC;
using UnityEngine;

namespace View.GameScreen.GameOverScreen
{
	public class GameOverScoreBoardsView : AbstractView
	{
		public GameObject topScoresButton;
		public GameObject topScoreTitle;
		public GameObject topScoresFade;
		public GameObject topScoreBackground;
		public GameObject leaderboardButton;
		public GameObject leaderboardFade;
		public GameObject topScores;
		public GameObject leaderboard;
		public GameObject backgroundImage;

		[Inject]
		public WeeklyScoreBoardScreenPresentation presentation { private get; set; }

		public override void Start()
		{
			base.Start();
			TopScoreLayout();
			AdvertLayout();
			TencentLayout();
		}

		private void TopScoreLayout()
		{
			topScores.SetActive(true);
			topScoresFade.SetActive(false);
			leaderboard.SetActive(false);
			leaderboardFade.SetActive(true);
		}

		private void LeaderBoardLayout()
		{
			topScores.SetActive(false);
			topScoresFade.SetActive(true);
			leaderboard.SetActive(true);
			leaderboardFade.SetActive(false);
		}

		private void AdvertLayout()
		{
			Vector3 localPosition = backgroundImage.transform.localPosition;
			if (presentation.DisplayAdverts())
			{
				// With adverts the background is 94 units shorter (530 against 624) and raised by
				// 47, half that difference.
				backgroundImage.transform.localScale = new Vector3(606f, 530f, 1f);
				backgroundImage.transform.localPosition = new Vector3(localPosition.x, 47f, 1f);
			}
			else
			{
				backgroundImage.transform.localScale = new Vector3(606f, 624f, 1f);
				backgroundImage.transform.localPosition = new Vector3(localPosition.x, 0f, 1f);
			}
		}

		private void TencentLayout()
		{
			// Runs after TopScoreLayout so its changes are the final state; once the leaderboard
			// button is hidden, no click can reach LeaderBoardLayout.
			if (BuildVersion.IsTencentPlatform() && !BuildVersion.TencentFriendsLeaderBoard())
			{
				leaderboardButton.SetActive(false);
				topScoresFade.SetActive(false);
				Vector3 localScale = topScoreBackground.transform.localScale;
				topScoreBackground.transform.localScale = new Vector3(606f, localScale.y, localScale.z);
				Vector3 localPosition = topScoreTitle.transform.localPosition;
				topScoreTitle.transform.localPosition = new Vector3(70f, localPosition.y, localPosition.z);
			}
		}

		protected override void OnClick(GameObject hit)
		{
			if (hit == topScoresButton)
				TopScoreLayout();
			if (hit == leaderboardButton)
				LeaderBoardLayout();
		}
	}
}
