/// <summary>
/// Names the string messages of the purchase flow: starting a payment, reporting unlocked items,
/// failures, the external store's items and purchases, restores, and spending on power-ups or
/// mission skips. Values match their names, and the trailing comments record the payload each
/// message carries.
/// </summary>
public class PaymentMessage
{
	public const string MAKE_PAYMENT = "MAKE_PAYMENT"; //no payload
	public const string CHARACTER_UNLOCKED = "CHARACTER_UNLOCKED";
	public const string CUTLASS_UNLOCKED = "CUTLASS_UNLOCKED";
	public const string PROJECTILE_UNLOCKED = "PROJECTILE_UNLOCKED";
	public const string GUN_UNLOCKED = "GUN_UNLOCKED";

	/// <summary>
	/// Each failure cause has its own string, so a listener can react to missing soft currency,
	/// premium currency or character tokens separately from an external failure.
	/// </summary>
	public const string PAYMENT_FAIL_NOT_ENOUGH_SOFT_CURRENCY = "PAYMENT_FAIL_NOT_ENOUGH_SOFT_CURRENCY";
	public const string PAYMENT_FAIL_NOT_ENOUGH_PREMIUM_CURRENCY = "PAYMENT_FAIL_NOT_ENOUGH_PREMIUM_CURRENCY";
	public const string PAYMENT_FAIL_NOT_ENOUGH_CHARACTER_TOKENS = "PAYMENT_FAIL_NOT_ENOUGH_CHARACTER_TOKENS";
	public const string PAYMENT_FAIL_EXTERNAL = "PAYMENT_FAIL_EXTERNAL";

	/// <summary>
	/// The EXTERNAL_ messages group the outside store's traffic: buying currency, requesting,
	/// setting and adding store items, a purchase, and a failure.
	/// </summary>
	public const string EXTERNAL_BUY_CURRENCY = "EXTERNAL_BUY_CURRENCY";
	public const string EXTERNAL_GET_ITEMS_FOR_SALE = "EXTERNAL_GET_ITEMS_FOR_SALE";
	public const string EXTERNAL_SET_STORE_ITEMS = "EXTERNAL_SET_STORE_ITEMS";
	public const string EXTERNAL_STORE_ITEMS_ADDED = "EXTERNAL_STORE_ITEMS_ADDED";
	public const string EXTERNAL_ITEM_PURCHASED = "EXTERNAL_ITEM_PURCHASED";
	public const string EXTERNAL_STORE_ITEMS_FAIL = "EXTERNAL_STORE_ITEMS_FAIL";

	public const string PURCHASE_ALERT_CLOSED = "PURCHASE_ALERT_CLOSED";

	public const string SILENT_RESTORE = "SILENT_RESTORE";
	public const string POWER_UP_UPGRADE_PURCHASED = "POWER_UP_UPGRADE_PURCHASED"; // string powerUpType, int soldAmount
	public const string POWER_UP_SINGLE_USE_PURCHASED = "POWER_UP_SINGLE_USE_PURCHASED"; // string powerUpType, int soldAmount
	public const string MISSION_SKIP = "MISSION_SKIP"; // int amount

	public const string CURRENCY_BROUGHT = "CURRENCY_BROUGHT"; // int amount

	public const string PURCHASED_COINS_FOR_UPGRADE_POWER_UP = "PURCHASED_COINS_FOR_UPGRADE_POWER_UP";
}
