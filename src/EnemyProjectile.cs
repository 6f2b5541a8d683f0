using System.Collections;
using UnityEngine;

/// <summary>
/// An enemy that throws projectiles of its type at the player: once it is enabled it spins and
/// throws every few seconds, while its tile lets it.
/// </summary>
public class EnemyProjectile : ActorBase
{
	private const float THROW_TIME = 3f;

	public EnemyProjectileType enemyProjectileType { get; set; }

	public TileGridModel tileGridModel { protected get; set; }

	/// <summary>
	/// Set to throw once on the next frame.
	/// </summary>
	protected bool spin;

	public override void Init()
	{
		spin = false;
		base.Init();
	}

	public override void Enable()
	{
		base.Enable();
		StartCoroutine(Spin());
	}

	private IEnumerator Spin()
	{
		while (!destroy)
		{
			yield return new WaitForSeconds(THROW_TIME);
			spin = true;
		}
	}

	public virtual void Update()
	{
		if (spin && !destroy)
		{
			spin = false;
			if (enemyProjectileType != EnemyProjectileType.None && (tileGridModel == null || tileGridModel.CanThrowProjectile(gameObject)))
			{
				Messenger.Broadcast("ADD_ENEMY_PROJECTILE", enemyProjectileType, transform.position);
			}
		}
	}
}
