using UnityEngine;

/// <summary>
/// A projectile the player has thrown: it flies from the player's hand to where its target stood
/// and hits the target if it is still an actor of the current area, then goes back to its pool.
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

	public void Init()
	{
		endPosition = currentTarget.transform.position;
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
		Messenger.Broadcast("PLAY_EFFECT", EffectType.BombPowerUpExplosion, endPosition);
		ObjectPoolModel.instance.PoolObject(gameObject, objectPoolName);
	}
}
