/*
 * Routes actor creation by type. Create reads ActorData.actorType and forwards the whole
 * ActorData, unchanged, to one of the injected per-type factories, then returns whatever that
 * factory builds. Every factory arrives through an [Inject] property, so Create depends on
 * injection having run first; a property left unset would fail at the call for its case. The class
 * keeps no state beyond these references. Some types share one factory, and a type with no case
 * yields null, which reaches the caller as is.
 */
using UnityEngine;
using IoC;

public class ActorFactory : IActorFactory
{
	public ActorFactory()
	{
	}

	/// <summary>
	/// Each setter is public so the injector can fill it, while each getter is private, so only
	/// Create reads these references.
	/// </summary>
	[Inject]
	public CannonBossFactory cannonBossFactory { private get; set; }

	[Inject]
	public KrakenBossFactory krakenBossFactory { private get; set; }

	[Inject]
	public ActorSmashableCrateFactory actorCrateFactory { private get; set; }

	/// <summary>
	/// This DailyChallengeSlideFactory serves the TileSlide case below.
	/// </summary>
	[Inject]
	public DailyChallengeSlideFactory actorTileSlideFactory { private get; set; }

	[Inject]
	public ActorPressurePadFactory actorPressurePadFactory { private get; set; }

	[Inject]
	public ActorExitFactory actorExitFactory { private get; set; }

	[Inject]
	public ActorWallHitFactory actorWallHitFactory { private get; set; }

	[Inject]
	public ActorChestFactory actorChestFactory { private get; set; }

	/// <summary>
	/// This ActorSmashableBarrelFactory serves the SmashableBarrel case below.
	/// </summary>
	[Inject]
	public ActorSmashableBarrelFactory actorSmashableBlockFactory { private get; set; }

	[Inject]
	public ActorShakingCactusFactory actorShakingCactusFactory { private get; set; }

	[Inject]
	public ActorHorizontalThreeGridTrackFactory actorHorizontalThreeGridTrackFactory { private get; set; }

	[Inject]
	public ActorHorizontalNineGridTrackFactory actorHorizontalNineGridTrackFactory { private get; set; }

	[Inject]
	public EnemyStaticFactory enemyStaticFactory { private get; set; }

	[Inject]
	public EnemyStaticDoubleHitFactory enemyStaticDoubleHitFactory { private get; set; }

	[Inject]
	public EnemyStaticThreeHitFactory enemyStaticThreeHitFactory { private get; set; }

	[Inject]
	public EnemyWithShieldFactory enemyWithShieldFactory { private get; set; }

	[Inject]
	public EnemyBombFactory enemyBombFactory { private get; set; }

	[Inject]
	public EnemyBombTranslateFactory enemyBombTranslateFactory { private get; set; }

	[Inject]
	public EnemyBombOrbitFactory enemyBombOrbitFactory { private get; set; }

	[Inject]
	public EnemyBombOnChainFactory enemyBombOnChainFactory { private get; set; }

	[Inject]
	public EnemyFireWallFactory enemyFireWallFactory { private get; set; }

	[Inject]
	public EnemyMageFactory enemyMageFactory { private get; set; }

	[Inject]
	public EnemyTrapDoorFactory enemyTrapDoorFactory { private get; set; }

	[Inject]
	public EnemyWithShieldBombFactory enemyWithShieldBombFactory { private get; set; }

	[Inject]
	public EnemyProjectileFactory enemyProjectileFactory { private get; set; }

    [Inject]
    public EnemyCannonFactory enemyCannonFactory { private get; set; }

	[Inject]
	public EnemyWithShieldProjectileFactory enemyWithShieldProjectileFactory { private get; set; }

	[Inject]
	public EnemyWithShieldBombProjectileFactory enemyWithShieldBombProjectileFactory { private get; set; }

	[Inject]
	public EnemyCoinCollectorFactory enemyCoinCollectorFactory { private get; set; }

	[Inject]
	public ActorSplatFactory actorSplatFactory { private get; set; }

	[Inject]
	public ActorExplodingBarrelFactory actorExplodingBarrelFactory { private get; set; }

	[Inject]
	public EnemyVenusFlyTrapFactory enemyVenusFlyTrapFactory { private get; set; }

	/// <summary>
	/// This ActorFlipTileFactory serves the FlipTile case below.
	/// </summary>
	[Inject]
	public ActorFlipTileFactory enemyFlipTileFactory { private get; set; }

	[Inject]
	public EnemyExplodingPlantFactory enemyExplodingPlantFactory { private get; set; }

	[Inject]
	public EnemyTotemPillaFactory enemyTotemPillaFactory { private get; set; }

	[Inject]
	public EnemyTotemBlockSpikedFactory enemyTotemBlockSpikedFactory { private get; set; }

	[Inject]
	public EnemyBaboonFactory enemyBaboonFactory { private get; set; }

	[Inject]
	public ActorWarpBoxFactory actorWarpBoxFactory { private get; set; }

	[Inject]
	public EnemyMineCartFactory enemyMineCartFactory { private get; set; }

	/// <summary>
	/// Dispatch depends only on actorType; position, parent and every other ActorData field pass
	/// straight to the chosen factory, which is responsible for using them.
	/// </summary>
	public IActor Create (ActorData actorData)
	{
		ActorType type = actorData.actorType;

		// Every case returns directly, so control never runs on into another case; stacked labels
		// are the only way two types reach the same factory.
		switch (type)
		{
			////////////////////
			// BOSSES //////////
			////////////////////
            case ActorType.CannonBoss:
                // Bosses use dedicated factories, one per boss type.
                return cannonBossFactory.Create (actorData);
			case ActorType.KrakenBoss:
				return krakenBossFactory.Create (actorData);

			////////////////////
			// ENEMIES /////////
			////////////////////

			// BASIC ENEMIES
			case ActorType.Static:
				return enemyStaticFactory.Create(actorData);

			case ActorType.StaticDoubleHit:
				return enemyStaticDoubleHitFactory.Create(actorData);

			case ActorType.StaticThreeHit:
				return enemyStaticThreeHitFactory.Create(actorData);

			case ActorType.TileSlide:
				// TileSlide is built by the injected DailyChallengeSlideFactory.
				return actorTileSlideFactory.Create(actorData);

			case ActorType.Exit:
				// ActorExitFactory fetches from the "Exit" pool and calls Init before returning.
				return actorExitFactory.Create(actorData);

			case ActorType.PressurePad:
				return actorPressurePadFactory.Create(actorData);

			case ActorType.Crate:
				// Crate uses the factory held in actorCrateFactory, which is typed
				// ActorSmashableCrateFactory.
				return actorCrateFactory.Create(actorData);	
			
			case ActorType.HorizontalThreeGridTrack:
				return actorHorizontalThreeGridTrackFactory.Create(actorData);

			case ActorType.HorizontalNineGridTrack:
				return actorHorizontalNineGridTrackFactory.Create(actorData);

			// SPECIAL ENEMIES
			case ActorType.Bomb:
				return enemyBombFactory.Create(actorData);
			
			case ActorType.BombOrbit:
				return enemyBombOrbitFactory.Create(actorData);
			
			case ActorType.BombTranslate:
				return enemyBombTranslateFactory.Create(actorData);
			
			case ActorType.Shield:
				return enemyWithShieldFactory.Create(actorData);
			
			case ActorType.ShieldBomb:
				return enemyWithShieldBombFactory.Create(actorData);
			
			case ActorType.ShieldProjectile:
				return enemyWithShieldProjectileFactory.Create(actorData);
			
			case ActorType.ShieldBombProjectile:
				return enemyWithShieldBombProjectileFactory.Create(actorData);

			case ActorType.Mage:
				return enemyMageFactory.Create(actorData);
			
			case ActorType.TrapDoor:
				return enemyTrapDoorFactory.Create(actorData);
			
			// Cannon and BambooCannon share one factory, so the actorType still inside actorData
			// is the only thing that separates them there.
			case ActorType.Cannon:
			case ActorType.BambooCannon:
				return enemyCannonFactory.Create(actorData);
			
			case ActorType.CoinCollector:
				return enemyCoinCollectorFactory.Create(actorData);

			case ActorType.BombOnChain:
				return enemyBombOnChainFactory.Create(actorData);

			case ActorType.FireWall:
				return enemyFireWallFactory.Create(actorData);

			case ActorType.VenusFlyTrap:
				return enemyVenusFlyTrapFactory.Create(actorData);

			case ActorType.ExplodingPlant:
				return enemyExplodingPlantFactory.Create (actorData);

			case ActorType.Splat:
				return actorSplatFactory.Create (actorData);

			case ActorType.SmashableBarrel:
				// SmashableBarrel goes to the ActorSmashableBarrelFactory stored in
				// actorSmashableBlockFactory.
				return actorSmashableBlockFactory.Create (actorData);

			case ActorType.TreasureChest:
				// ActorChestFactory pulls from the "TreasureChest" pool and sets the chest to drop
				// a coin with zero offset.
				return actorChestFactory.Create (actorData);

			case ActorType.ExploadableBarrel:
				return actorExplodingBarrelFactory.Create (actorData);

			case ActorType.FlipTile:
				// FlipTile goes to the ActorFlipTileFactory stored in enemyFlipTileFactory.
				return enemyFlipTileFactory.Create (actorData);

			case ActorType.Wall:
				// Wall is built by the factory held in actorWallHitFactory.
				return actorWallHitFactory.Create (actorData);

			case ActorType.Projectile:
				return enemyProjectileFactory.Create (actorData);

			case ActorType.ShakingCactus:
				return actorShakingCactusFactory.Create(actorData);

			case ActorType.TotemPilla:
				return enemyTotemPillaFactory.Create(actorData);
	
			case ActorType.TotemBlockSpiked:
				return enemyTotemBlockSpikedFactory.Create(actorData);
			
			case ActorType.Baboon:
				return enemyBaboonFactory.Create(actorData);

			case ActorType.WarpBox:
				return actorWarpBoxFactory.Create(actorData);

            // Both mine cart sizes share one factory; the actorType carried in actorData tells
            // MineCart3 from MineCart9.
            case ActorType.MineCart3:
            case ActorType.MineCart9:
                return enemyMineCartFactory.Create(actorData);

			// Any ActorType value not listed above returns null here rather than throwing, so
			// nothing is taken from a pool for it.
			default:
				return null;
		}
	}

}
