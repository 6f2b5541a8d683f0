/*
 * Builds one enemy projectile of the set type at the enemy's position through the injected factory
 * and records it in the projectile model; both fields must be set before each Execute.
 */
using Command;
using IoC;
using UnityEngine;

public class CreateEnemyProjectileCommand : ICommand
{
	[Inject]
	public IEnemyProjectilesFactory enemyProjectilesFactory { private get; set;}

	[Inject]
	public EnemyProjectilesModel model { private get; set;}

	public EnemyProjectileType enemyProjectileType { private get; set;}

	public UnityEngine.Vector3 enemyPosition { private get; set; }

	public void Execute()
	{
		GameObject projectileObj = enemyProjectilesFactory.Create(enemyProjectileType, enemyPosition);

		model.AddProjectile(projectileObj);
		
	}
}
