/*
 * Walks a snapshot of the tracked projectiles, skipping null entries, and destroys and untracks
 * each one that Distance.IsWithinDistance accepts. It broadcasts the area-complete check once at
 * the end, even when nothing was removed.
 */
using System.Linq;
using Command;
using IoC;
using UnityEngine;

/// <summary>
/// Destroys tracked projectiles within DISTANCE of a point, as a touch does.
/// </summary>
public class DestroyNearbyProjectilesCommand : ICommand
{
	private const int DISTANCE = 1;

	[Inject]
	public EnemyProjectilesModel model { private get; set;}

	public Vector3 nearPosition { private get; set; }

	public void Execute()
	{
		// Copying to an array lets RemoveProjectile change the model's list while this loop is
		// still running.
		GameObject[] projectiles = model.GetAllProjectiles().ToArray();

		foreach(GameObject projectile in projectiles)
		{
			if(projectile == null)
			{
				continue;
			}

			Vector3 pos = projectile.transform.position;
			bool isWithinDistance = Distance.IsWithinDistance(nearPosition, pos, DISTANCE);

			if(isWithinDistance)
			{
				IEnemyProjectile enemyProjectile = projectile.GetComponent<EnemyProjectileBase>();
				enemyProjectile.EnemyProjectileDestroyed(clearAll: false);
				model.RemoveProjectile(projectile);
			}
		}

		Messenger.Broadcast(MessengerEvents.CHECK_IF_AREA_COMPLETE);
	}
}
