using System.Collections.Generic;
using Command;
using IoC;
using UnityEngine;

/// <summary>
/// Clears every recorded projectile, without score, clears the list, then asks whether the area is
/// complete.
/// </summary>
public class DestroyAllEnemyProjectilesCommand : ICommand
{
	[Inject]
	public EnemyProjectilesModel model { private get; set; }

	public void Execute()
	{
		List<GameObject> projectiles = model.GetAllProjectiles();
		
		for(int i = 0; i < projectiles.Count; i++)
		{
			GameObject projectile = projectiles[i];
			
			// Null entries are skipped, since the list may still hold objects that were already
			// destroyed.
			if(projectile != null)
			{
 				IEnemyProjectile enemyProjectile = projectile.GetComponent(typeof(IEnemyProjectile)) as IEnemyProjectile;
				enemyProjectile.EnemyProjectileDestroyed(clearAll: true);
			}
		}
		
		model.ClearEnemy();
		Messenger.Broadcast(MessengerEvents.CHECK_IF_AREA_COMPLETE);
	}
}
