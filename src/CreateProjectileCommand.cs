/*
 * Builds a PlayerProjectileThrown from the actorTargeted set on this command and the model's
 * current projectileType. It then queues it on PlayerProjectileModel, where FireProjectileCommand
 * later takes it.
 */
using IoC;
using UnityEngine;

public class CreateProjectileCommand : Command.ICommand
{
  [IoC.Inject] public PlayerProjectileModel model {private get; set;}
	public ActorTargeted actorTargeted {private get;set;}

	public void Execute()
	{
		CreateProjectile();
	}

	private void CreateProjectile()
	{
		PlayerProjectileType type = model.projectileType;
		
		PlayerProjectileThrown playerProjectileThrown;
		playerProjectileThrown = new PlayerProjectileThrown();
		playerProjectileThrown.actorTargeted = actorTargeted;
		playerProjectileThrown.projectileType = type;

		model.AddThrowProjectile( playerProjectileThrown );
	}
}
