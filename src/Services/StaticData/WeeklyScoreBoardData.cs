using System.Collections.Generic;
using Services.PermanentData;

namespace Services.StaticData
{
	/// <summary>
	/// Weekly score board flags and the player's rank for each week. The ranks are kept under one
	/// store string in the "week:rank" form of GetDictionaryString.
	/// </summary>
	public class WeeklyScoreBoardData : AbstractData
	{
		private const string UNCLAIMED_WEEKLY_SCORE_PRIZE = "UnclaimedWeeklyScorePrize";
		private const string WEEKLY_SCORE_NOTIFICATION = "WeeklyScoreNotification";
		private const string PLAYER_WEEKLY_RANKS = "PlayerWeeklyRanks";
		
		private Dictionary<int, int> _playerWeelyRanks;
		
		public WeeklyScoreBoardData()
		{
		
		}
		
		public bool unclaimedWeeklyScorePrize
		{
			get { return GetBool(UNCLAIMED_WEEKLY_SCORE_PRIZE); }
			set { SetBool(UNCLAIMED_WEEKLY_SCORE_PRIZE, value); }
		}
		
		public bool weeklyScoreNotification
		{
			get { return GetBool(WEEKLY_SCORE_NOTIFICATION); }
			set { SetBool(WEEKLY_SCORE_NOTIFICATION, value); }
		}
		
		/// <summary>
		/// A later rank for the same week replaces the earlier one, and the whole map is written
		/// back each time.
		/// </summary>
		public void SaveWeeklyRank(int rank, int currentWeek)
		{
			playerWeelyRanks[currentWeek] = rank;
			SetString(PLAYER_WEEKLY_RANKS, GetDictionaryString(playerWeelyRanks));
		}
		
		/// <summary>
		/// Week number to rank. Parsed from the store on the first read only; the same dictionary
		/// is returned after that.
		/// </summary>
		public Dictionary<int, int> playerWeelyRanks
		{
			get
			{
				if(_playerWeelyRanks == null)
				{
					_playerWeelyRanks = GetDictionary(GetString(PLAYER_WEEKLY_RANKS));
				}
				return _playerWeelyRanks;
			}
		}
	}
}
