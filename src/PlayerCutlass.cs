/// <summary>
/// Holds one cutlass's shop and display data; OwnedOrTrail counts it as usable when either isOwned
/// or trial is set.
/// </summary>
public class PlayerCutlass
{
	public string resource;

	public string profileResource;

	public PlayerCutlassType type;

	public string name;

	public string description;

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
