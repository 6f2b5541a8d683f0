/*
 * Runs the projectile-bomb power-up. It saves the player's projectile type, switches both the
 * projectile model and the player to bombs, and restores the saved type on finish.
 * ADD_ENVIRONMENT_POWER_UP_BOMB is sent at start and at finish, each after the in-use flag
 * changes. The length is ten seconds plus only the upgrade bonus.
 */
using UnityEngine;
using Command;
using IoC;

public class PowerUpPlayerProjectileBombCommand : AbstractPowerUpCommand
{	
	[Inject]
	public PlayerProjectileModel playerProjectileModel { private get; set;}
	[Inject]
	public ObjectPoolModel objectPoolModel { private get; set;}
	[Inject]
	public PlayerModel playerModel { private get; set;}
	
	private const int LENGTH_OF_ITEM = 10;
	
	private PlayerProjectileType projectile;
	
	public PowerUpPlayerProjectileBombCommand(){}
	
	public override void Execute()
	{
		this.model.playerProjectileBomb = PowerUpInUse.InUse;
		this.model.iconType = InGamePowerUpIcons.PLAYER_PROJECTILE_BOMB;
		
		this.playerProjectileModel.projectileType = PlayerProjectileType.Bomb;

		// Saved before the bomb broadcast so finishing restores the type the player had on
		// activation.
		this.projectile = playerModel.playerProjectile.type;
		Messenger.Broadcast<PlayerProjectileType>(Messages.UPDATE_PLAYER_PROJECTILE, PlayerProjectileType.Bomb);
	
		// A listener reading playerProjectileBomb sees it set here and cleared on the matching
		// send at finish.
		Messenger.Broadcast(Messages.ADD_ENVIRONMENT_POWER_UP_BOMB);
		
		base.Execute();
	}
	
	protected override void SetTime()
	{		
		int extraTime = powerUpUpgradeModel.GetExtraTimeBasedOnUpgrade(PowerUp.PlayerProjectileBomb);
		// No character bonus applies here. Example: an upgrade bonus of 3 gives 13 seconds.
		this.model.powerUpLengthInSeconds = PowerUpPlayerProjectileBombCommand.LENGTH_OF_ITEM + extraTime;
	}
	
	protected override void FinishPowerUp()
	{
		this.playerProjectileModel.projectileType = projectile;
		
		Messenger.Broadcast<PlayerProjectileType>(Messages.UPDATE_PLAYER_PROJECTILE, projectile);
		this.model.playerProjectileBomb = PowerUpInUse.NotInUse;
		
		Messenger.Broadcast(Messages.ADD_ENVIRONMENT_POWER_UP_BOMB);
		
		base.FinishPowerUp();
	}
}
