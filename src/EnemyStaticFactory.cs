/// <summary>
/// Builds a pooled static pirate, which falls to one hit and drops a coin. The factories below
/// build the other enemies that only stand and take their hits, from their own pools.
/// </summary>
public class EnemyStaticFactory : AbstractActorFactory, IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		return Enemy(actorData, "EnemyStatic");
	}
}

public class EnemyStaticDoubleHitFactory : AbstractActorFactory, IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		return Enemy(actorData, "EnemyStaticDouble", 2);
	}
}

public class EnemyStaticThreeHitFactory : AbstractActorFactory, IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		return Enemy(actorData, "EnemyStaticThreeHit", 3);
	}
}

public class EnemyBaboonFactory : AbstractActorFactory, IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		return Enemy(actorData, "EnemyBaboon");
	}
}

public class EnemyCoinCollectorFactory : AbstractActorFactory, IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		return Enemy(actorData, "EnemyCoinCollector");
	}
}

public class EnemyTotemPillaFactory : AbstractActorFactory, IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		return Enemy(actorData, "EnemyTotemPilla");
	}
}

public class EnemyVenusFlyTrapFactory : AbstractActorFactory, IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		return Enemy(actorData, "EnemyVenusFlyTrap");
	}
}

/// <summary>
/// The spiked totem is a hazard: hitting it costs score, and it drops nothing.
/// </summary>
public class EnemyTotemBlockSpikedFactory : AbstractActorFactory, IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		return Init(Take<ActorBase>(actorData, "EnemyTotemBlockSpiked"));
	}
}

/// <summary>
/// The exploding plant blows up as an exploding barrel does.
/// </summary>
public class EnemyExplodingPlantFactory : AbstractActorFactory, IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		return Init(Take<ActorExplodingBarrel>(actorData, "EnemyExplodingPlant"));
	}
}

public class EnemyFireWallFactory : AbstractActorFactory, IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		return Init(Take<ActorBase>(actorData, "FireWall"));
	}
}

/// <summary>
/// Builds a pooled trap door, whose pirate drops a coin.
/// </summary>
public class EnemyTrapDoorFactory : AbstractActorFactory, IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		EnemyTrapDoor trapDoor = Take<EnemyTrapDoor>(actorData, "EnemyTrapDoor");
		trapDoor.dropCoin = true;
		return Init(trapDoor);
	}
}
