using UnityEngine;

/// <summary>
/// A flip tile of an exit area: the throw that lands on it turns it over, which triggers the exit.
/// Having been targeted, it is not targeted again.
/// </summary>
public class ActorFlipTile : ActorBase
{
	public override void Init()
	{
		transform.localRotation = Quaternion.identity;
		base.Init();
	}

	public override void ProjectileHit()
	{
		TweenRotation.Begin(gameObject, 0.2f, Quaternion.Euler(0f, 0f, 180f));
		Messenger.Broadcast("EXIT_TRIGGER");
	}
}
