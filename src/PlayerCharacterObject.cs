using UnityEngine;

/// <summary>
/// Sits on each character prefab and names the parts of the model that the player controller
/// attaches to or shows and hides: the pistol with its cork, and the cutlass anchors in the hand
/// and on the body.
/// </summary>
public class PlayerCharacterObject : MonoBehaviour
{
	/// <summary>
	/// The pistol in the character's hand; the equipped gun is attached under it, so hiding it
	/// hides the gun.
	/// </summary>
	public GameObject pistol;

	/// <summary>
	/// The cork in the pistol; the equipped projectile is attached under it.
	/// </summary>
	public GameObject pistolCork;

	/// <summary>
	/// Where the cutlass is held while it is swung.
	/// </summary>
	public GameObject cutlassHand;

	/// <summary>
	/// Where the cutlass is carried while the pistol is used.
	/// </summary>
	public GameObject cutlassBody;
}
