using IoC;

/// <summary>
/// Counts the actors targeted in one touch (the combo). A combo is capped at MAX_COMBO actors;
/// reaching the cap counts one max combo for the session, the mission and the lifetime total,
/// and closes the combo until it is reset at the end of the touch.
/// </summary>
public class ComboModel
{
	private const int MAX_COMBO = 6;

	/// <summary>
	/// Points per targeted actor in a successful combo, before the score multiplier.
	/// </summary>
	private const int COMBO_SCORE_PER_ACTOR = 5;

	/// <summary>
	/// Raised and lowered by the combo commands, which then pass it to SetCombo.
	/// </summary>
	public int currentComboAmount;

	/// <summary>
	/// False from the moment the combo reaches MAX_COMBO until ResetCombo, so one full combo is
	/// counted once and takes no more actors even if a target is lost on the way.
	/// </summary>
	public bool canCombo = true;

	private int comboAmount;

	private int _totalAmountOfMaxCombosInGameSession;

	public ComboModel(){}

	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	public int totalAmountOfMaxCombosInGameSession
	{
		get
		{
			return _totalAmountOfMaxCombosInGameSession;
		}
	}

	public int totalAmountOfMaxCombosInMission
	{
		get
		{
			return permanentDataService.totalAmountOfMaxCombosInMission;
		}
	}

	public void SetCombo(int amount)
	{
		comboAmount = amount;

		if (canCombo && MaxComboReached())
		{
			canCombo = false;
			_totalAmountOfMaxCombosInGameSession++;
			permanentDataService.totalAmountOfMaxCombosInMission++;
			permanentDataService.totalAmountOfMaxCombos++;
		}
	}

	public int GetComboAmount()
	{
		return comboAmount;
	}

	public bool MaxComboReached()
	{
		return comboAmount >= MAX_COMBO;
	}

	/// <summary>
	/// A combo of one actor is no combo and scores nothing. Example: 4 actors give 20 points.
	/// </summary>
	public int GetComboScore(int amount)
	{
		if (amount > 1)
		{
			return amount * COMBO_SCORE_PER_ACTOR;
		}
		return 0;
	}

	/// <summary>
	/// Ends the combo of the touch that just finished.
	/// </summary>
	public void ResetCombo()
	{
		currentComboAmount = 0;
		comboAmount = 0;
		canCombo = true;
	}

	/// <summary>
	/// Clears only the session count; the mission and lifetime counts are kept in permanent data.
	/// </summary>
	public void ClearSessionData()
	{
		_totalAmountOfMaxCombosInGameSession = 0;
	}
}
