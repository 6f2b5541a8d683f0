/*
 * Runs the enemies-die-on-one-hit power-up by switching the player's projectile to the one-hit
 * type. It saves the projectile type the player had and puts it back on finish. The length is ten
 * seconds plus upgrade and character bonuses.
 */
using UnityEngine;
using Command;
using IoC;

public class PowerUpEnemiesDieOnOneHitCommand : AbstractPowerUpCommand
{	
	[Inject]
	public PlayerProjectileModel playerProjectileModel { private get; set;}
	
	[Inject]
	public PlayerCharactersModel playerCharactersModel { private get; set; }
	
	[Inject]
	public PlayerModel playerModel { private get; set;}
	
	private const int LENGTH_OF_ITEM = 10;
	
	private PlayerProjectileType projectile;
	
	public PowerUpEnemiesDieOnOneHitCommand(){}
	
	public override void Execute()
	{		
		this.model.iconType = InGamePowerUpIcons.ENEMIES_DIE_ON_ONE_HIT;
		
		// The projectile model is set directly, while the player's own type is saved and the
		// change is broadcast. FinishPowerUp puts both back from the saved value.
		this.playerProjectileModel.projectileType = PlayerProjectileType.OneHit;
		
		this.projectile = playerModel.playerProjectile.type;
		Messenger.Broadcast<PlayerProjectileType>(Messages.UPDATE_PLAYER_PROJECTILE, PlayerProjectileType.OneHit);
		
		base.Execute();
	}
	
	protected override void SetTime()
	{
		int extraTime = powerUpUpgradeModel.GetExtraTimeBasedOnUpgrade(PowerUp.EnemiesDieOnOneHit);		
		PlayerCharacterType type = playerModel.playerCharacter.type;
		int characterExtraTime = playerCharactersModel.CurrentCharacterPowerUpExtraTime(type, PowerUp.EnemiesDieOnOneHit);
		
		// As in the other timed commands that set the flag here, an upgrade change that calls
		// SetTime mid-run sets it again.
		this.model.enemiesDieOnOneHit = PowerUpInUse.InUse;
		// Example: an upgrade bonus of 4 and no character bonus give 14 seconds.
		this.model.powerUpLengthInSeconds = PowerUpEnemiesDieOnOneHitCommand.LENGTH_OF_ITEM + extraTime + characterExtraTime;
	}
	
	protected override void FinishPowerUp()
	{
		this.playerProjectileModel.projectileType = projectile;
		
		Messenger.Broadcast<PlayerProjectileType>(Messages.UPDATE_PLAYER_PROJECTILE, projectile);
		
		this.model.enemiesDieOnOneHit = PowerUpInUse.NotInUse;
		
		base.FinishPowerUp();
	}
}
