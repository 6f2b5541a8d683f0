/// <summary>
/// Screen and payment event names read through this class.
/// Each constant is the one that a per-feature message class declares under the same name; a
/// name that none declares is its own value.
/// </summary>
public class MessageTypes
{
    public const string DISPLAY_PURCHASE_SCREEN = UIMessages.DISPLAY_PURCHASE_SCREEN;
    public const string EXTERNAL_STORE_ITEMS_ADDED = PaymentMessage.EXTERNAL_STORE_ITEMS_ADDED;
    public const string HIDE_PURCHASE_SCREEN = UIMessages.HIDE_PURCHASE_SCREEN;
    public const string SCENE_CHANGE = Messages.SCENE_CHANGE;
}
