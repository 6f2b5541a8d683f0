using IoC;

/// <summary>
/// Builds a pooled enemy that throws the projectile its actor data names, and drops a coin; the
/// cannons and the mage below throw from their own pools.
/// </summary>
public class EnemyProjectileFactory : AbstractActorFactory, IActorFactory
{
	[Inject]
	public TileGridModel tileGridModel { private get; set; }

	protected virtual string ObjectPoolName(ActorData actorData)
	{
		return "EnemyProjectile";
	}

	public IActor Create(ActorData actorData)
	{
		EnemyProjectile enemy = Take<EnemyProjectile>(actorData, ObjectPoolName(actorData));
		enemy.enemyProjectileType = actorData.projectile;
		enemy.tileGridModel = tileGridModel;
		enemy.dropCoin = true;
		return Init(enemy);
	}
}

public class EnemyCannonFactory : EnemyProjectileFactory
{
	protected override string ObjectPoolName(ActorData actorData)
	{
		return actorData.actorType == ActorType.BambooCannon ? "EnemyBambooCannon" : "EnemyCannon";
	}
}

public class EnemyMageFactory : EnemyProjectileFactory
{
	protected override string ObjectPoolName(ActorData actorData)
	{
		return "EnemyProjectileMage";
	}
}

/// <summary>
/// Builds a pooled shield bomber, which changes between its shield and its exposed form faster as
/// the difficulty rises (2 seconds at difficulty 1, a tenth less each level to 1.1 at 10, else 1),
/// and throws what its actor data names; the one below throws nothing. It is switched on at once
/// only while no area has been completed.
/// </summary>
public class EnemyWithShieldBombProjectileFactory : AbstractActorFactory, IActorFactory
{
	[Inject]
	public AreaModel areaModel { private get; set; }
	[Inject]
	public PowerUpModel powerUpModel { private get; set; }
	[Inject]
	public DifficultyModel difficultyModel { private get; set; }

	protected virtual string objectPoolName
	{
		get { return "EnemyShieldBombProjectile"; }
	}

	public IActor Create(ActorData actorData)
	{
		EnemyWithShieldBombProjectile enemy = Take<EnemyWithShieldBombProjectile>(actorData, objectPoolName);
		enemy.powerUpModel = powerUpModel;
		enemy.areaModel = areaModel;
		enemy.enemyProjectileType = actorData.projectile;
		int difficulty = difficultyModel.difficulty;
		enemy.changeStateSpeed = difficulty >= 1 && difficulty <= 10 ? 2.1f - 0.1f * difficulty : 1f;
		Init(enemy);
		if (areaModel.areasComplete == 0)
		{
			enemy.Enable();
		}
		return enemy;
	}
}

public class EnemyWithShieldBombFactory : EnemyWithShieldBombProjectileFactory
{
	protected override string objectPoolName
	{
		get { return "EnemyStaticShieldBomb"; }
	}
}
