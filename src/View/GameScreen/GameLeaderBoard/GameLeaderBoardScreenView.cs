using IoC;
using UnityEngine;

namespace View.GameScreen.GameLeaderBoard
{
	/// <summary>
	/// The leaderboard ticker of a run: the next friend to beat and the points still needed. It
	/// shows once the presentation has a friend to chase and hides when none is left.
	/// </summary>
	public class GameLeaderBoardScreenView : MonoBehaviour
	{
		[Inject]
		public GameLeaderBoardScreenPresentation presentation { private get; set; }

		public GameObject leaderBoardHolder;
		public GameObject nameText;
		public GameObject scoreText;

		public void Start()
		{
			MonoInjection.Inject(this);
			leaderBoardHolder.SetActive(false);
			presentation.leaderBoardHolder = leaderBoardHolder;
			presentation.RegisterPropertyUpdate(presentation.playerWithHigherScoreChanged, PlayerWithHigherScore);
			presentation.RegisterPropertyUpdate(presentation.playerScoreChanged, PlayerScore);
			presentation.RegisterPropertyUpdate(presentation.leaderBoardHide, Hide);
		}

		private void PlayerWithHigherScore()
		{
			leaderBoardHolder.SetActive(true);
			nameText.GetComponent<UILabel>().text = presentation.playerWithHigherScore.name;
		}

		private void PlayerScore()
		{
			scoreText.GetComponent<UILabel>().text = presentation.playerScore.ToString();
		}

		private void Hide()
		{
			leaderBoardHolder.SetActive(false);
		}
	}
}
