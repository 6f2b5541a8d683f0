/// <summary>
/// Holds one character's shop and display data; OwnedOrTrail treats the character as usable when it
/// is either owned or on trial.
/// </summary>
public class PlayerCharacter
{
	public string resource;

	public string profileResource;

	public PlayerCharacterType type;

	public string name;

	public string description;

	public string specialAbility;

	public bool isOwned;

	public bool currentlySelected;

	public bool socialLikeToUnlock;

	public InternalPaymentType paymentType;

	public UnlockToken unlockToken;

	public int defaultCost;

	public bool trial;

	public bool OwnedOrTrail()
	{
		return isOwned || trial;
	}
}
