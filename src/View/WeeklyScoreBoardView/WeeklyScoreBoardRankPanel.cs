using UnityEngine;
using IoC;

namespace Presenter
{
	/// <summary>
	/// A rank's row on the weekly scoreboard, at the score the rank starts from; it shows the
	/// trophies the player has won at that rank in past weeks.
	/// </summary>
	public class WeeklyScoreBoardRankPanel : MonoBehaviour
	{
		public GameObject rankObj;
		public GameObject scoreObj;
		public GameObject trophyCountObj;

		[Inject]
		public WeeklyScoreBoardScreenPresentation presentation { private get; set; }

		public void Awake()
		{
			MonoInjection.Inject(this);
		}

		public WeeklyScoreBoardDataAndRanks ranks
		{
			set
			{
				rankObj.GetComponent<UILabel>().text = value.id.ToString();
				scoreObj.GetComponent<UILabel>().text = value.score.ToString();
				trophyCountObj.GetComponent<UILabel>().text = "x" + presentation.GetTrophyCountForRank(value.id);
			}
		}
	}
}
