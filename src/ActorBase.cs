using UnityEngine;

/// <summary>
/// A pooled actor of an area. A touch targets it, so the player throws at it, and counts it in the
/// touch's combo; each projectile hit counts, and the hit that reaches hitsNeeded (the first one
/// while enemies die on one hit) destroys it for the player: it scores, counts as a kill, drops its
/// coin and goes back to its pool. Actors come alive (Enable) when the camera has moved into their
/// area.
/// </summary>
public class ActorBase : MonoBehaviour, IActor
{
	private int hits;

	private bool destroyedByPlayer;

	public ActorType actorType { get; set; }

	public GameObject GameObject
	{
		get { return gameObject; }
	}

	public bool dropCoin { get; set; }
	public bool touched { get; set; }
	public bool canFire { get; set; }
	public bool trapdoor { get; set; }
	public bool destroy { get; set; }
	public bool addScore { get; set; }
	public bool playDestroyEffect { get; set; }
	public bool destroyOnAreaComplete { get; set; }

	/// <summary>
	/// Where the dropped coin falls, from the actor's position.
	/// </summary>
	public Vector3 coinOffset { get; set; }

	/// <summary>
	/// The pool the actor was taken from, and so the one it goes back to.
	/// </summary>
	public string objectPoolName { get; set; }

	public bool addToTileGrid { get; set; } = true;

	public int hitsNeeded { get; set; } = 1;

	public PowerUpModel powerUpModel { protected get; set; }

	/// <summary>
	/// Called each time the actor is taken from its pool, after its factory has set it up.
	/// </summary>
	public virtual void Init()
	{
		hits = 0;
		destroyedByPlayer = false;
		touched = false;
		destroy = false;
		addScore = true;
		playDestroyEffect = true;
		destroyOnAreaComplete = true;
		Messenger.AddListener("END_AREA_MOVEMENT", Enable);
		if (addToTileGrid)
		{
			Messenger.Broadcast("ADD_GAME_OBJECT_TO_TILE_GRID", gameObject);
		}
	}

	public virtual void Enable()
	{
		RemoveEndAreaListener();
	}

	protected void RemoveEndAreaListener()
	{
		if (Messenger.eventTable.ContainsKey("END_AREA_MOVEMENT"))
		{
			Messenger.RemoveListener("END_AREA_MOVEMENT", Enable);
		}
	}

	/// <summary>
	/// The first touch targets the actor; it can be targeted again after a hit that leaves it
	/// standing.
	/// </summary>
	public virtual void Touched(Vector3 hitPoint)
	{
		if (!touched)
		{
			touched = true;
			ActorTargeted actorTargeted = new ActorTargeted();
			actorTargeted.actor = gameObject;
			Messenger.Broadcast("ACTOR_TARGETED", actorTargeted);
			Messenger.Broadcast("COMBO_COUNT", 1);
		}
	}

	public virtual void ProjectileHit()
	{
		hits++;
		if (hits < hitsNeeded && powerUpModel.enemiesDieOnOneHit == PowerUpInUse.NotInUse)
		{
			touched = false;
			PlayEffect(EffectType.StaticDoubleHitEffect, transform.position);
			return;
		}
		HitAndScore();
	}

	public void HitAndScore()
	{
		AddScore();
		PlayerDestroyedActor();
	}

	public void PlayerDestroyedActor()
	{
		destroyedByPlayer = true;
		Messenger.Broadcast("ACTOR_TYPE_DESTROYED", actorType);
		DestroyActor();
	}

	/// <summary>
	/// Takes the actor off the area and back to its pool, once; an actor the player destroyed counts
	/// as a kill and drops its coin.
	/// </summary>
	public virtual void DestroyActor()
	{
		if (destroy)
		{
			return;
		}
		destroy = true;
		RemoveEndAreaListener();
		if (destroyedByPlayer)
		{
			Messenger.Broadcast("ENEMY_DESTROYED");
			if (dropCoin)
			{
				Messenger.Broadcast("COIN_TO_CREATE", transform.localPosition + coinOffset);
			}
		}
		if (playDestroyEffect)
		{
			PlayEffect(EffectType.EnemyHit, transform.position);
		}
		Messenger.Broadcast("DESTROY_TARGET", gameObject);
		Messenger.Broadcast("REMOVE_GAME_OBJECT_FROM_TILE_GRID", gameObject);
		ObjectPoolModel.instance.PoolObject(gameObject, objectPoolName);
	}

	protected void AddScore()
	{
		if (addScore)
		{
			AddScore score = new AddScore();
			score.position = transform.position;
			score.actorType = actorType;
			score.addScore = true;
			score.multiplier = true;
			Messenger.Broadcast("CALCULATE_SCORE", score);
		}
	}

	protected void PlayEffect(EffectType effectType, Vector3 position)
	{
		Messenger.Broadcast("PLAY_EFFECT", effectType, position);
	}
}
