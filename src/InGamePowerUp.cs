using UnityEngine;

/// <summary>
/// A power-up lying in the area: touching it, or hitting it, collects it.
/// </summary>
public class InGamePowerUp : ActorBase
{
	public InGamePowerUpType inGamePowerUpType { get; set; }

	public override void Init()
	{
		addToTileGrid = false;
		base.Init();
	}

	public override void Touched(Vector3 hitPoint)
	{
		if (!touched)
		{
			touched = true;
			ProjectileHit();
		}
	}

	public override void ProjectileHit()
	{
		if (!destroy)
		{
			Messenger.Broadcast("POWER_UP_COLLECTED", inGamePowerUpType);
			DestroyActor();
		}
	}
}
