/*
 * Routes enemy projectile messages to commands built once at injection. These cover creating a
 * projectile, destroying a touched one, clearing them all, reacting to a hit on the player and
 * clearing those near a point. Each handler copies the message arguments into its stored command
 * and runs it at once, so the command's fields only hold the latest message. Four different
 * messages all lead to the same destroy-all command.
 */
using Command;
using IoC;
using UnityEngine;

public class EnemyProjectileController : IInitialize
{
	private CreateEnemyProjectileCommand createEnemyProjectileCommand;
	private DestroyEnemyProjectileCommand destroyEnemyProjectileCommand;
	/// <summary>
	/// Held as ICommand because it takes no arguments and is only ever executed.
	/// </summary>
	private ICommand destroyAllEnemyProjectilesCommand;
	private EnemyProjectileHitPlayerCommand enemyProjectileHitPlayerCommand;
	private DestroyNearbyProjectilesCommand destroyNearbyProjectilesCommand;

	[Inject]
	public Command.ICommandFactory commandFactory { private get; set; }

	public void OnInject()
	{
		BuildCommands();
	}

	private void BuildCommands()
	{
		createEnemyProjectileCommand = commandFactory.Build<CreateEnemyProjectileCommand>();
		Messenger.AddListener<EnemyProjectileType, UnityEngine.Vector3>(MessengerEvents.ADD_ENEMY_PROJECTILE, AddEnemyProjectile);

		destroyEnemyProjectileCommand = commandFactory.Build<DestroyEnemyProjectileCommand>();
		// Every touched object arrives here; DestroyEnemyProjectileCommand itself checks whether
		// it is a tracked projectile.
		Messenger.AddListener<TouchedObject>(MessengerEvents.OBJECT_TOUCHED, DestroyEnemyProjectile);

		destroyAllEnemyProjectilesCommand = commandFactory.Build<DestroyAllEnemyProjectilesCommand>();
		Messenger.AddListener(MessengerEvents.DESTROY_ALL_ENEMY_PROJECTILES, destroyAllEnemyProjectilesCommand.Execute);
		Messenger.AddListener(MessengerEvents.REMOVE_ALL_ACTORS, destroyAllEnemyProjectilesCommand.Execute);
		// These two events carry payloads the command does not use, so the overloads below exist
		// only to match the listener signatures, and they discard their arguments.
		Messenger.AddListener<AllowDropCoins>(MessengerEvents.CLEAN_UP_AREA, DestroyAllEnemyProjetiles);
		Messenger.AddListener<InternalPaymentDetails>(MessengerEvents.CONTINUE_GAME, DestroyAllEnemyProjetiles);

		enemyProjectileHitPlayerCommand = commandFactory.Build<EnemyProjectileHitPlayerCommand>();
		Messenger.AddListener<GameObject>(MessengerEvents.ENEMY_PROJECTILE_HIT_PLAYER, EnemyProjectileHitPlayer);

		destroyNearbyProjectilesCommand = commandFactory.Build<DestroyNearbyProjectilesCommand>();
		Messenger.AddListener<UnityEngine.Vector3>(MessengerEvents.DESTROY_NEARBY_PROJECTILES, DestroyNearByProjectiles);
	}

	private void AddEnemyProjectile(EnemyProjectileType enemyProjectileType, UnityEngine.Vector3 enemyPosition)
	{
		createEnemyProjectileCommand.enemyProjectileType = enemyProjectileType;
		createEnemyProjectileCommand.enemyPosition = enemyPosition;
		createEnemyProjectileCommand.Execute();
	}

	private void DestroyEnemyProjectile(TouchedObject touchedObject)
	{
		destroyEnemyProjectileCommand.enemyProjectileObj = touchedObject.objectHit;
		destroyEnemyProjectileCommand.Execute();
	}

	private void DestroyAllEnemyProjetiles(InternalPaymentDetails paymentDetails)
	{
		destroyAllEnemyProjectilesCommand.Execute();
	}

	private void DestroyAllEnemyProjetiles(AllowDropCoins allowDropCoins)
	{
		destroyAllEnemyProjectilesCommand.Execute();
	}

	private void EnemyProjectileHitPlayer(GameObject projectile)
	{
		enemyProjectileHitPlayerCommand.projectile = projectile;
		enemyProjectileHitPlayerCommand.Execute();
	}

	private void DestroyNearByProjectiles(UnityEngine.Vector3 nearPosition)
	{
		destroyNearbyProjectilesCommand.nearPosition = nearPosition;
		destroyNearbyProjectilesCommand.Execute();
	}
}
