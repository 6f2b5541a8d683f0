using IoC;
using UnityEngine;

/// <summary>
/// A projectile an enemy has thrown: from its start it flies at the player (or at the end its
/// factory gave it) and hits the player on arrival. A touch destroys it, with score; clearing the
/// area destroys it without. Either way it goes back to its pool.
/// </summary>
public class EnemyProjectileBase : MonoBehaviour, IEnemyProjectile
{
	private const float ROTATE_SPEED = 360f;

	/// <summary>
	/// Set once the projectile is destroyed, and cleared by its factory when it is thrown again.
	/// </summary>
	public bool destroyed;

	public bool rotateX;
	public bool rotateY;
	public bool rotateZ;

	public Vector3 startPosition { get; set; }

	public Vector3 endPosition { get; set; }

	public string objectPoolName { get; set; }

	[Inject]
	public PlayerModel playerModel { protected get; set; }

	/// <summary>
	/// Units a second.
	/// </summary>
	protected float speed = 4f;

	private bool flying;

	private Vector3 target;

	public virtual void Init()
	{
		MonoInjection.Inject(this);
		destroyed = false;
		transform.position = startPosition;
		target = endPosition == Vector3.zero ? playerModel.position : endPosition;
		endPosition = Vector3.zero;
		flying = true;
	}

	public void Update()
	{
		if (!flying || destroyed)
		{
			return;
		}
		transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
		transform.Rotate(new Vector3(rotateX ? ROTATE_SPEED : 0f, rotateY ? ROTATE_SPEED : 0f, rotateZ ? ROTATE_SPEED : 0f) * Time.deltaTime);
		if (transform.position == target)
		{
			flying = false;
			HitPlayer();
		}
	}

	protected virtual void HitPlayer()
	{
		Messenger.Broadcast("ENEMY_PROJECTILE_HIT_PLAYER", gameObject);
		EnemyProjectileDestroyed(true);
	}

	/// <summary>
	/// clearAll destroys it without score or effect, as clearing the area does.
	/// </summary>
	public virtual void EnemyProjectileDestroyed(bool clearAll = false)
	{
		if (destroyed)
		{
			return;
		}
		destroyed = true;
		flying = false;
		if (!clearAll)
		{
			AddScore score = new AddScore();
			score.position = transform.position;
			score.enemyProjectile = true;
			score.addScore = true;
			score.multiplier = true;
			Messenger.Broadcast("CALCULATE_SCORE", score);
			Messenger.Broadcast("PLAY_EFFECT", EffectType.EnemyProjectileHit, transform.position);
		}
		Messenger.Broadcast("ENEMY_PROJECTILE_DESTROYED");
		ObjectPoolModel.instance.PoolObject(gameObject, objectPoolName);
	}

	public virtual bool CanBeDestroyed()
	{
		return true;
	}
}
