/*
 * Tracks the score for the current run and session, and keeps the best, lifetime, mission and
 * weekly totals in permanent data. AddScore turns an AddScore event into points using the mission,
 * booster, character and power-up multipliers plus a gun boost. It adds them to every running
 * total and broadcasts updates. ResetScore takes the run's points back out of the lifetime totals.
 */
using UnityEngine;

public class ScoreModel
{
	private const int DEFAULT_SCORE = 10;
	private int _score;
	private int _scoreInSession;
	private int scoreBooster;
	private int _characterBoost;

	public ScoreModel(){}
	
	[IoC.Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	[IoC.Inject]
	public PowerUpModel powerUpModel { private get; set; }
	
	[IoC.Inject]
	public PlayerGunModel playerGunModel{ private get; set; }
	
	[IoC.Inject]
	public PlayerModel playerModel{ private get; set; }

	public int score
	{
		get
		{
			return _score;
		}
		private set
		{
			_score = value;
		}
	}

	public int bestScore
	{
		get
		{
			return permanentDataService.bestScore;
		}
		private set
		{
			permanentDataService.bestScore = value;
		}
	}
	
	public int scoreInSession
	{
		get
		{
			return _scoreInSession;
		}
		private set
		{
			_scoreInSession = value;
		}
	}
	
	public int totalEverScored
	{
		get
		{
			return permanentDataService.totalEverScored;
		}
		private set
		{
			permanentDataService.totalEverScored = value;
		}
	}
	
	public int totalEverScoredInMission
	{
		get
		{
			return permanentDataService.totalEverScoredInMission;
		}
		private set
		{
			permanentDataService.totalEverScoredInMission = value;
		}
	}
	
	public int bestWeeklyScore
	{
		get
		{
			return permanentDataService.bestWeeklyScore;
		}
		set
		{
			permanentDataService.bestWeeklyScore = value;
		}
	}

	public int weeklyScoreCurrentWeek
	{
		get
		{
			return permanentDataService.weeklyScoreCurrentWeek;
		}
		set
		{
			permanentDataService.weeklyScoreCurrentWeek = value;
		}
	}
	
	public void SetScoreBoosterForSession()
	{
		// Adds 6 to the multiplier sum; ResetScore and ClearSessionData leave it in place.
		scoreBooster = 6;
	}
	
	public int GetScoreBoosterForSession()
	{
		return scoreBooster;
	}
	
	/// <summary>
	/// Write-only; it is read only by GetScoreMultiplier.
	/// </summary>
	public int characterBoost
	{
		set
		{
			_characterBoost = value;
		}
	}

	/// <summary>
	/// Mission plus booster plus character boost, doubled while the multiplier power-up is in use.
	/// Example: 2 + 6 + 1 = 9, doubled to 18.
	/// </summary>
	public int GetScoreMultiplier()
	{
		int mission = permanentDataService.GetScoreMisisonMultiplier();
		int score = mission + scoreBooster + _characterBoost;
		score = powerUpModel.multiplier == PowerUpInUse.InUse? score * 2: score;
		return score;
	}
	
	public int GetScoreMisisonMultiplier()
	{
		int mission = permanentDataService.GetScoreMisisonMultiplier();
		return mission;
	}

	/// <summary>
	/// Example: amount 5 with the multiplier on and a multiplier of 9 gives 45, and a gun boost of
	/// 3 makes 48. The gun boost is added even when the multiplier is off.
	/// </summary>
	public int GetScoreEnumeratorValue(AddScore addScore)
	{
		int score = GetScoreEnumeratorValue(addScore.amount, addScore.multiplier);
		PlayerGunType type = playerModel.playerGun.type;
		score += playerGunModel.CurrentGunSmashablesBoost( addScore.actorType, type );
		return score;
	}

	private int GetScoreEnumeratorValue(int amount, bool multiplier = true)
	{
		if(multiplier == true){
			return amount * GetScoreMultiplier();
		}
		return amount;
	}

	public void AddScore(AddScore addScore)
	{
		score += GetScoreEnumeratorValue(addScore);
		scoreInSession += GetScoreEnumeratorValue(addScore);
		totalEverScored += GetScoreEnumeratorValue(addScore);
		totalEverScoredInMission += GetScoreEnumeratorValue(addScore);

		// A new best is saved and announced before the SCORE_UPDATE broadcast.
		if(score > bestScore){
			bestScore = score;
			Messenger.Broadcast<int>("BEST_SCORE_UPDATE", bestScore);
		}
		Messenger.Broadcast<int>("SCORE_UPDATE", score);
	}

	public void ResetScore()
	{
		// Subtracting before zeroing removes this run's points from the lifetime and mission
		// totals; bestScore keeps any record the run set.
		totalEverScored -= score;
		totalEverScoredInMission -= score;
		score = 0;
		scoreInSession = 0;
		Messenger.Broadcast<int>("SCORE_UPDATE", score);
	}
	
	public void ClearSessionData()
	{
		// Clears only the session total; the run score and lifetime totals stay.
		scoreInSession = 0;
	}
}
