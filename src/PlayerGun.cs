/// <summary>
/// Holds one gun's shop data, without a description field; OwnedOrTrail is true when isOwned or
/// trial is set.
/// </summary>
public class PlayerGun
{
	public string resource;

	public string profileResource;

	public PlayerGunType type;

	public string name;

	public string specialAbility;

	public bool isOwned;

	public bool currentlySelected;

	public InternalPaymentType paymentType;

	public UnlockToken unlockToken;

	public int defaultCost;

	public bool trial;

	public bool OwnedOrTrail()
	{
		return isOwned || trial;
	}
}
