namespace Services.StaticData
{
	/// <summary>
	/// Weekly challenge progress. The counts are cached once nonzero and always written, so a reset
	/// to 0 reaches the store.
	/// </summary>
	public class WeeklyChallengeData
	{
		private const string WEEKLY_CHALLENGE_TIME_STAMP = "WeeklyChallengeTimeStamp";
		private const string WEEKLY_CHALLENGE_TOKEN_COLLECTED = "WeeklyChallengeTokenCollected";
		private const string WEEKLY_CHALLENGE_WEEKS_COMPLETED = "WeeklyChallengeWeeksCompleted";
		
		private string _weeklyChallengeTimeStamp;
		private int _weeklyChallengeTokenCollected;
		private int _weeklyChallengeWeeksCompleted;
		
		public IStoreDataService storeDataService { private get; set; }
		
		public WeeklyChallengeData()
		{
		
		}
		
		/// <summary>
		/// Defaults to "0" when nothing has been saved, because the timestamp is converted to a
		/// long and compared with the backend's; an empty string would not convert.
		/// </summary>
		public string weeklyChallengeTimeStamp
		{
			get
			{
				if(string.IsNullOrEmpty(_weeklyChallengeTimeStamp))
				{
					_weeklyChallengeTimeStamp = storeDataService.GetString(WEEKLY_CHALLENGE_TIME_STAMP, "0");
				}
				return _weeklyChallengeTimeStamp;
			}
			set
			{
				storeDataService.SetString(WEEKLY_CHALLENGE_TIME_STAMP, value);
				_weeklyChallengeTimeStamp = value;
			}
		}
		
		public int weeklyChallengeTokenCollected
		{
			get
			{
				if(_weeklyChallengeTokenCollected == 0)
				{
					_weeklyChallengeTokenCollected = storeDataService.GetInt(WEEKLY_CHALLENGE_TOKEN_COLLECTED);
				}
				return _weeklyChallengeTokenCollected;
			}
			set
			{
				storeDataService.SetInt(WEEKLY_CHALLENGE_TOKEN_COLLECTED, value);
				_weeklyChallengeTokenCollected = value;
			}
		}
		
		public int weeklyChallengeWeeksCompleted
		{
			get
			{
				if(_weeklyChallengeWeeksCompleted == 0)
				{
					_weeklyChallengeWeeksCompleted = storeDataService.GetInt(WEEKLY_CHALLENGE_WEEKS_COMPLETED);
				}
				return _weeklyChallengeWeeksCompleted;
			}
			set
			{
				storeDataService.SetInt(WEEKLY_CHALLENGE_WEEKS_COMPLETED, value);
				_weeklyChallengeWeeksCompleted = value;
			}
		}
	}
}
