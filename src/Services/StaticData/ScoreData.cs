namespace Services.StaticData
{
	/// <summary>
	/// Score totals. A cached 0 means "not loaded", so a stored 0 is re-read on every get. Every
	/// setter writes through, because totals can go down (a reset run is taken back out) and the
	/// weekly best is set back to 0 at the start of a new week.
	/// </summary>
	public class ScoreData
	{
		private const string BEST_SCORE = "BestScore";
		private const string TOTAL_EVER_SCORED = "TotalEverScored";
		private const string TOTAL_EVER_SCORED_IN_MISSION = "TotalEverScoredInMission";
		private const string BEST_WEEKLY_SCORE = "BestWeeklyScore";
		private const string WEEKLY_SCORE_CURRENT_WEEK = "WeeklyScoreCurrentWeek";
		
		private int _bestScore;
		private int _totalEverScored;
		private int _totalEverScoredInMission;
		private int _bestWeeklyScore;
		private int _weeklyScoreCurrentWeek;
		
		public IStoreDataService storeDataService { private get; set; }
		
		public ScoreData()
		{
		
		}
		
		public int bestScore
		{
			get
			{
				if(_bestScore == 0)
				{
					_bestScore = storeDataService.GetInt(BEST_SCORE);
				}
				return _bestScore;
			}
			set
			{
				storeDataService.SetInt(BEST_SCORE, value);
				_bestScore = value;
			}
		}
		
		public int totalEverScored
		{
			get
			{
				if(_totalEverScored == 0)
				{
					_totalEverScored = storeDataService.GetInt(TOTAL_EVER_SCORED);
				}
				return _totalEverScored;
			}
			set
			{
				storeDataService.SetInt(TOTAL_EVER_SCORED, value);
				_totalEverScored = value;
			}
		}
		
		public int totalEverScoredInMission
		{
			get
			{
				if(_totalEverScoredInMission == 0)
				{
					_totalEverScoredInMission = storeDataService.GetInt(TOTAL_EVER_SCORED_IN_MISSION);
				}
				return _totalEverScoredInMission;
			}
			set
			{
				storeDataService.SetInt(TOTAL_EVER_SCORED_IN_MISSION, value);
				_totalEverScoredInMission = value;
			}
		}
		
		public int bestWeeklyScore
		{
			get
			{
				if(_bestWeeklyScore == 0)
				{
					_bestWeeklyScore = storeDataService.GetInt(BEST_WEEKLY_SCORE);
				}
				return _bestWeeklyScore;
			}
			set
			{
				storeDataService.SetInt(BEST_WEEKLY_SCORE, value);
				_bestWeeklyScore = value;
			}
		}
		
		public int weeklyScoreCurrentWeek
		{
			get
			{
				if(_weeklyScoreCurrentWeek == 0)
				{
					_weeklyScoreCurrentWeek = storeDataService.GetInt(WEEKLY_SCORE_CURRENT_WEEK);
				}
				return _weeklyScoreCurrentWeek;
			}
			set
			{
				storeDataService.SetInt(WEEKLY_SCORE_CURRENT_WEEK, value);
				_weeklyScoreCurrentWeek = value;
			}
		}
		
		public void ClearMissionData()
		{
			totalEverScoredInMission = 0;
		}
	}
}
