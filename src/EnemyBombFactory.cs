/// <summary>
/// Builds a pooled lava bomb; the moving, orbiting and chained bombs below take their path from the
/// actor data.
/// </summary>
public class EnemyBombFactory : AbstractActorFactory, IActorFactory
{
	protected virtual string objectPoolName
	{
		get { return "Bomb"; }
	}

	public IActor Create(ActorData actorData)
	{
		EnemyBomb bomb = Take<EnemyBomb>(actorData, objectPoolName);
		bomb.bombData = actorData.bombData;
		return Init(bomb);
	}
}

public class EnemyBombTranslateFactory : EnemyBombFactory
{
	protected override string objectPoolName
	{
		get { return "BombTranslate"; }
	}
}

public class EnemyBombOrbitFactory : EnemyBombFactory
{
	protected override string objectPoolName
	{
		get { return "BombOrbit"; }
	}
}

public class EnemyBombOnChainFactory : EnemyBombFactory
{
	protected override string objectPoolName
	{
		get { return "BombChained"; }
	}
}
