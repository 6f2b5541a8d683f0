/// <summary>
/// Names the three string messages for checking a mystery box and awarding its prizes.
/// </summary>
public class MysteryBoxMessages {
    public const string CHECK_MYSTERY_BOX = "CHECK_MYSTERY_BOX";
	public const string AWARD_ULTIMATE_MYSTERY_BOX_PRIZE = "AWARD_ULTIMATE_MYSTERY_BOX_PRIZE";
    public const string AWARD_MYSTERY_BOX_PRIZE = "AWARD_MYSTERY_BOX_PRIZE";
}
