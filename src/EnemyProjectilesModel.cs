using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The enemy projectiles in flight; an area ends only once there are none.
/// </summary>
public class EnemyProjectilesModel
{
	private List<GameObject> projectiles = new List<GameObject>();

	public void AddProjectile(GameObject projectile)
	{
		projectiles.Add(projectile);
	}

	public void RemoveProjectile(GameObject projectile)
	{
		projectiles.Remove(projectile);
	}

	public bool IsEnemyProjectile(GameObject obj)
	{
		return projectiles.Contains(obj);
	}

	public bool ProjectilesEmpty()
	{
		return projectiles.Count == 0;
	}

	/// <summary>
	/// The live list.
	/// </summary>
	public List<GameObject> GetAllProjectiles()
	{
		return projectiles;
	}

	public void ClearEnemy()
	{
		projectiles.Clear();
	}
}
