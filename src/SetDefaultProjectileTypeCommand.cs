/*
 * Copies the type of the player's current projectile from PlayerModel into
 * PlayerProjectileModel.projectileType.
 */
using IoC;

public class SetDefaultProjectileTypeCommand : Command.ICommand
{
  [IoC.Inject] public PlayerProjectileModel model {private get; set;}
  [IoC.Inject] public PlayerModel playerModel {private get; set;}
	
	public void Execute()
	{
		model.projectileType = playerModel.playerProjectile.type;
	}
}
