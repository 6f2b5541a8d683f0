using IoC;
using Util.Time;

/// <summary>
/// Login streak for the daily reward. Days are whole local days of TimeRemaining.CurrentTime(),
/// so a reward is given once a day: the next day continues the streak and a missed day starts it
/// again.
/// </summary>
public class DailyRewardModel
{
	/// <summary>
	/// Seconds in one day.
	/// </summary>
	private const int DAY = 86400;

	/// <summary>
	/// Coins per streak length; a streak past the last entry gets the last value.
	/// </summary>
	private readonly int[] rewardValues = {100, 200, 300, 400, 500};

	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	public DailyRewardModel(){}

	/// <summary>
	/// Time of the last reward, or of the first launch; 0 before the first launch.
	/// </summary>
	public int lastLoggedIn
	{
		get
		{
			return permanentDataService.lastLoggedIn;
		}
		set
		{
			permanentDataService.lastLoggedIn = value;
		}
	}

	/// <summary>
	/// Days in a row the reward was collected after the first one; 0 on the first day of a streak.
	/// </summary>
	public int consecutiveLogins
	{
		get
		{
			return permanentDataService.consecutiveLogins;
		}
		set
		{
			permanentDataService.consecutiveLogins = value;
		}
	}

	public int CurrentTime()
	{
		return TimeRemaining.CurrentTime();
	}

	/// <summary>
	/// False on the first launch (nothing recorded yet) and on the same day as the last reward.
	/// </summary>
	public bool DisplayDailyReward()
	{
		return lastLoggedIn != 0 && DaysSinceLastLoggedIn() > 0;
	}

	/// <summary>
	/// True when the last reward was yesterday.
	/// </summary>
	public bool ConsecutiveLogin()
	{
		return DaysSinceLastLoggedIn() == 1;
	}

	/// <summary>
	/// Records today as the day of the last reward.
	/// </summary>
	public void DailyRewardReceived()
	{
		lastLoggedIn = CurrentTime();
	}

	/// <summary>
	/// Example: streak 0 gives 100 coins, streak 4 and above 500.
	/// </summary>
	public int GetRewardValue(int consecutiveDays)
	{
		int index = consecutiveDays < rewardValues.Length ? consecutiveDays : rewardValues.Length - 1;
		return rewardValues[index];
	}

	private int DaysSinceLastLoggedIn()
	{
		return CurrentTime() / DAY - lastLoggedIn / DAY;
	}
}
