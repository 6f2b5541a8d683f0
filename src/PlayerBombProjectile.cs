using UnityEngine;

/// <summary>
/// A projectile the player has thrown: it flies from the player's hand to where its target stood
/// and hits the target if it is still an actor of the current area, then goes back to its pool. A
/// bomb (the exploding projectiles power-up) also blows up there, which hits the actors around.
/// </summary>
public class PlayerBombProjectile : MonoBehaviour
{
	private const float SPEED = 20f;

	private bool flying;

	public PlayerProjectileModel playerProjectileModel { private get; set; }

	public PlayerProjectileThrown playerProjectile { private get; set; }

	public ActorModel actorModel { private get; set; }

	public IGenerateAreaModel generateAreaModel { private get; set; }

	public GameObject currentTarget { private get; set; }

	public string objectPoolName { private get; set; }

	public Vector3 endPosition { get; private set; }

	/// <summary>
	/// Where the target stood in its area, which the explosion of a bomb is measured from.
	/// </summary>
	private Vector3 areaPosition;

	public void Init()
	{
		endPosition = currentTarget.transform.position;
		areaPosition = currentTarget.transform.localPosition;
		flying = true;
	}

	public void Update()
	{
		if (!flying)
		{
			return;
		}
		transform.position = Vector3.MoveTowards(transform.position, endPosition, SPEED * Time.deltaTime);
		if (transform.position == endPosition)
		{
			Hit();
		}
	}

	private void Hit()
	{
		flying = false;
		playerProjectileModel.ProjectileHit(playerProjectile);
		IActor actor = currentTarget.GetComponent(typeof(IActor)) as IActor;
		if (actor != null && actorModel.IsActor(actor, generateAreaModel.currentArea.gameObject))
		{
			Messenger.Broadcast("PROJECTILE_HIT", currentTarget);
		}
		if (playerProjectile.projectileType == PlayerProjectileType.Bomb)
		{
			Messenger.Broadcast("PLAY_EFFECT", EffectType.BombPowerUpExplosion, endPosition);
			Messenger.Broadcast("EXPLODING_HIT", areaPosition);
		}
		ObjectPoolModel.instance.PoolObject(gameObject, objectPoolName);
	}
}
