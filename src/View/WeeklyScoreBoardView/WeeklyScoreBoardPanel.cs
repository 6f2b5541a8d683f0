using UnityEngine;
using IoC;
using View.WeeklyScoreBoardView;

namespace Presenter
{
	/// <summary>
	/// One player's row on the weekly scoreboard; assigning leaderBoardData fills its labels. The
	/// player's own row also shows how the player's rank moved since last week.
	/// </summary>
	public class WeeklyScoreBoardPanel : MonoBehaviour
	{
		public GameObject nameObj;
		public GameObject scoreObj;
		public GameObject multiplierObj;
		public GameObject currentUser;
		public WeeklyScorePosition weeklyScorePosition;

		[Inject]
		public WeeklyScoreBoardScreenPresentation presentation { private get; set; }

		public void Awake()
		{
			MonoInjection.Inject(this);
		}

		public WeeklyScoreBoardDataAndRanks leaderBoardData
		{
			set
			{
				nameObj.GetComponent<UILabel>().text = value.userAccount != null ? value.userAccount.name : string.Empty;
				scoreObj.GetComponent<UILabel>().text = value.score.ToString();
				multiplierObj.GetComponent<UILabel>().text = "x" + value.multiplier;

				bool user = presentation.IsCurrentUser(value.id);
				currentUser.SetActive(user);
				RankPosition position = presentation.GetRankPosition(value.score);
				weeklyScorePosition.upSprite.SetActive(user && position == RankPosition.UP);
				weeklyScorePosition.downSprite.SetActive(user && position == RankPosition.DOWN);
				weeklyScorePosition.sameSprite.SetActive(user && position == RankPosition.SAME);
				weeklyScorePosition.newSprite.SetActive(user && position == RankPosition.NEW);
			}
		}
	}
}
