using IoC;

/// <summary>
/// Builds a pooled crate to smash. The factories below build the other actors that stand in an area
/// from their own pools: barrels, cacti, splats, walls, tracks, pressure pads and flip tiles.
/// </summary>
public class ActorSmashableCrateFactory : AbstractActorFactory, IActorFactory
{
	protected virtual string objectPoolName
	{
		get { return "SmashableCrate"; }
	}

	public IActor Create(ActorData actorData)
	{
		return Init(Take<ActorBase>(actorData, objectPoolName));
	}
}

public class ActorSmashableBarrelFactory : ActorSmashableCrateFactory
{
	protected override string objectPoolName
	{
		get { return "Barrel"; }
	}
}

public class ActorShakingCactusFactory : ActorSmashableCrateFactory
{
	protected override string objectPoolName
	{
		get { return "ShakingCactus"; }
	}
}

public class ActorSplatFactory : ActorSmashableCrateFactory
{
	protected override string objectPoolName
	{
		get { return "ActorSplat"; }
	}
}

public class ActorWallHitFactory : ActorSmashableCrateFactory
{
	protected override string objectPoolName
	{
		get { return "Wall"; }
	}
}

public class ActorHorizontalThreeGridTrackFactory : ActorSmashableCrateFactory
{
	protected override string objectPoolName
	{
		get { return "HorizontalThreeGridTrack"; }
	}
}

public class ActorHorizontalNineGridTrackFactory : ActorSmashableCrateFactory
{
	protected override string objectPoolName
	{
		get { return "HorizontalNineGridTrack"; }
	}
}

public class ActorPressurePadFactory : ActorSmashableCrateFactory
{
	protected override string objectPoolName
	{
		get { return "PressurePad"; }
	}
}

public class ActorFlipTileFactory : ActorSmashableCrateFactory
{
	protected override string objectPoolName
	{
		get { return "FlipTile"; }
	}
}

/// <summary>
/// Builds a pooled exploding barrel.
/// </summary>
public class ActorExplodingBarrelFactory : AbstractActorFactory, IActorFactory
{
	public IActor Create(ActorData actorData)
	{
		return Init(Take<ActorExplodingBarrel>(actorData, "ExplodingBarrel"));
	}
}

/// <summary>
/// Builds the warp box of a warp area.
/// </summary>
public class ActorWarpBoxFactory : AbstractActorFactory, IActorFactory
{
	[Inject]
	public GroundTemplatesModel groundTemplatesModel { private get; set; }

	public IActor Create(ActorData actorData)
	{
		ActorWarpBox warpBox = Take<ActorWarpBox>(actorData, "ActorWarpBox");
		warpBox.groundTemplatesModel = groundTemplatesModel;
		return Init(warpBox);
	}
}
