/// <summary>
/// Payment, mystery-box, advert and mission event names read through this class.
/// Each constant is the one that a per-feature message class declares under the same name; a
/// name that none declares is its own value.
/// </summary>
public class Notifications
{
    public const string AWARD_MYSTERY_BOX_PRIZE = MysteryBoxMessages.AWARD_MYSTERY_BOX_PRIZE;
    public const string AWARD_ULTIMATE_MYSTERY_BOX_PRIZE = MysteryBoxMessages.AWARD_ULTIMATE_MYSTERY_BOX_PRIZE;
    public const string CHECK_LEVEL_UP_REWARD = Messages.CHECK_LEVEL_UP_REWARD;
    public const string CHECK_MYSTERY_BOX = MysteryBoxMessages.CHECK_MYSTERY_BOX;
    public const string DISPLAY_BANNER_AD = AdvertMessage.DISPLAY_BANNER_AD;
    public const string END_GAME = Messages.END_GAME;
    public const string EXTERNAL_BUY_CURRENCY = PaymentMessage.EXTERNAL_BUY_CURRENCY;
    public const string HIDE_BANNER_AD = AdvertMessage.HIDE_BANNER_AD;
    public const string MISSION_GOAL_COMPLETE = MissionMessages.MISSION_GOAL_COMPLETE;
    public const string MISSION_GOAL_DATA = MissionMessages.MISSION_GOAL_DATA;
    public const string MYSTERY_BOX_SCREEN = UIMessages.MYSTERY_BOX_SCREEN;
    public const string NOT_ENOUGH_RUBIES_SCREEN = UIMessages.NOT_ENOUGH_RUBIES_SCREEN;
    public const string PAYMENT_FAIL_EXTERNAL = PaymentMessage.PAYMENT_FAIL_EXTERNAL;
    public const string PAYMENT_FAIL_NOT_ENOUGH_CHARACTER_TOKENS = PaymentMessage.PAYMENT_FAIL_NOT_ENOUGH_CHARACTER_TOKENS;
    public const string PAYMENT_FAIL_NOT_ENOUGH_PREMIUM_CURRENCY = PaymentMessage.PAYMENT_FAIL_NOT_ENOUGH_PREMIUM_CURRENCY;
    public const string PAYMENT_FAIL_NOT_ENOUGH_SOFT_CURRENCY = PaymentMessage.PAYMENT_FAIL_NOT_ENOUGH_SOFT_CURRENCY;
    public const string POWER_UP_SINGLE_USE_PURCHASED = PaymentMessage.POWER_UP_SINGLE_USE_PURCHASED;
    public const string ULTIMATE_MYSTERY_BOX_SCREEN = UIMessages.ULTIMATE_MYSTERY_BOX_SCREEN;
}
