/// <summary>
/// Names the string messages for the player's equipment and purchases: updating the cutlass or
/// projectile, placing the cutlass, showing or hiding the pistol and cork, and buying items.
/// </summary>
public class PlayerCharacterMessage
{
	public const string UPDATE_CUTLASS = "UPDATE_CUTLASS";
	/// <summary>
	/// CUTLASS_HAND and CUTLASS_BODY are re-exposed as Messages.CUTLASS_HAND and
	/// Messages.CUTLASS_BODY with the same strings.
	/// </summary>
	public const string CUTLASS_HAND = "CUTLASS_HAND";
	public const string CUTLASS_BODY = "CUTLASS_BODY";
	public const string ADD_GUN_PROJECTILE = "ADD_GUN_PROJECTILE";
	public const string HIDE_PISTOL = "HIDE_PISTOL";
	public const string SHOW_PISTOL = "SHOW_PISTOL";
	public const string HIDE_CORK = "HIDE_CORK";
	public const string SHOW_CORK = "SHOW_CORK";
	public const string PURCHASE_CHARACTER = "PURCHASE_CHARACTER";
	public const string FACEBOOK_LIKE_CHARACTER = "FACEBOOK_LIKE_CHARACTER";
	public const string PURCHASE_CUTLASS = "PURCHASE_CUTLASS";
	public const string PURCHASE_PROJECTILE = "PURCHASE_PROJECTILE";
	public const string PURCHASE_GUN = "PURCHASE_GUN";
    public const string UPDATE_PROJECTILE = "UPDATE_PROJECTILE";
}
