/// <summary>
/// A projectile destruction contract; clearAll defaults to false when callers leave it out.
/// </summary>
public interface IEnemyProjectile {
	void EnemyProjectileDestroyed (bool clearAll = false);
	bool CanBeDestroyed ();
}
