using System.Collections.Generic;
using IoC;
using UnityEngine;
using Util.Time;

/// <summary>
/// The daily challenge: a 24 hour clock, the map pieces collected today, the slide puzzle the
/// pieces open and the reward for each day of the streak.
/// </summary>
public class DailyChallengeModel
{
	/// <summary>
	/// Seconds in one challenge day.
	/// </summary>
	private const int DAY = 86400;

	/// <summary>
	/// Map pieces to collect in a day, which are also the pieces of the 3 x 3 slide puzzle.
	/// </summary>
	private const int MAP_PIECES = 9;

	private const int PUZZLE_COLUMNS = 3;

	private const string POWER_UP_PIECE = "DailyChallengePowerUpPiece";

	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	/// <summary>
	/// Whole days that had passed when the clock last moved on; set by the clock command before it
	/// announces the new day.
	/// </summary>
	public int daysSinceLastDailyChallenge;

	/// <summary>
	/// The slide puzzle's pieces, one slot per piece count.
	/// </summary>
	public List<DailyChallengePiece> dailyChallengePieces;

	public DailyChallengeModel()
	{
		dailyChallengePieces = new List<DailyChallengePiece>();
		for(int i = 0; i < MAP_PIECES; i++)
		{
			dailyChallengePieces.Add(new DailyChallengePiece());
		}
	}

	/// <summary>
	/// Start of the current challenge day, in seconds.
	/// </summary>
	public int dailyChallengeClock
	{
		get
		{
			return permanentDataService.dailyChallengeClock;
		}
		set
		{
			permanentDataService.dailyChallengeClock = value;
		}
	}

	public int mapPiecesCollected
	{
		get
		{
			return permanentDataService.mapPiecesCollected;
		}
		set
		{
			permanentDataService.mapPiecesCollected = value;
		}
	}

	public int consecutiveDailyChallengesComplete
	{
		get
		{
			return permanentDataService.consecutiveDailyChallengesComplete;
		}
		set
		{
			permanentDataService.consecutiveDailyChallengesComplete = value;
		}
	}

	/// <summary>
	/// True while today's challenge is open; false once all its pieces are collected.
	/// </summary>
	public bool dailyChallenge
	{
		get
		{
			return permanentDataService.dailyChallenge;
		}
		set
		{
			permanentDataService.dailyChallenge = value;
		}
	}

	public int CurrentTime()
	{
		return TimeRemaining.CurrentTime();
	}

	public long GetSecondsRemainging()
	{
		return dailyChallengeClock + DAY - CurrentTime();
	}

	public string GetReadableTimeRemaining()
	{
		return TimeRemaining.GetReadableTimeRemaining(GetSecondsRemainging());
	}

	public bool CollectedAllDailyPieces()
	{
		return mapPiecesCollected == MAP_PIECES;
	}

	public void ResetMapPiecesCollected()
	{
		mapPiecesCollected = 0;
	}

	/// <summary>
	/// Map pieces may turn up in a run while today's challenge is open and pieces are left.
	/// </summary>
	public bool PowerUpDailyChallenge()
	{
		return dailyChallenge && !CollectedAllDailyPieces();
	}

	/// <summary>
	/// The pick-up for the next piece to collect: DailyChallengePowerUpPiece1 to 9.
	/// </summary>
	public string GetDailyChallengePowerUpPiece()
	{
		return POWER_UP_PIECE + (mapPiecesCollected + 1).ToString();
	}

	/// <summary>
	/// The solved puzzle: the piece with count i sits at column i % 3, row i / 3.
	/// </summary>
	public List<Vector2> GetCompletePositions()
	{
		List<Vector2> positions = new List<Vector2>();
		for(int i = 0; i < MAP_PIECES; i++)
		{
			positions.Add(new Vector2(i % PUZZLE_COLUMNS, i / PUZZLE_COLUMNS));
		}
		return positions;
	}

	/// <summary>
	/// Coins for the streak count: the first and third days pay coins; the second (cutlass), the
	/// fourth (area skip) and later days (ultimate mystery box) pay none.
	/// </summary>
	public int GetReward(int consecutiveDays)
	{
		switch(consecutiveDays)
		{
			case 0:
				return 500;
			case 2:
				return 1500;
			default:
				return 0;
		}
	}

	/// <summary>
	/// The coin reward as label text; empty for a day that pays no coins.
	/// </summary>
	public string GetRewardString(int consecutiveDays)
	{
		int reward = GetReward(consecutiveDays);
		return reward > 0 ? reward.ToString() : string.Empty;
	}
}
