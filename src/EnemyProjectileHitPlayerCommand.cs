/*
 * Ends the game with the projectile reason and plays the hit sound only when none of the cutlass,
 * clear-area or area-skip power-ups is in use; while any of them is active, a hit does nothing
 * here.
 */
using Command;
using IoC;
using UnityEngine;

public class EnemyProjectileHitPlayerCommand : ICommand
{
	[Inject]
	public PowerUpModel model { private get; set; }

	[Inject]
	public PlayerModel playerModel { private get; set;}

	public GameObject projectile { private get; set; }

	public void Execute()
	{
		if(model.cutlass == PowerUpInUse.NotInUse && model.clearArea == PowerUpInUse.NotInUse && model.areaSkip == PowerUpInUse.NotInUse)
		{
			Messenger.Broadcast(MessengerEvents.PLAY_AUDIO, AudioType.PlayerHitByProjectile);
			Messenger.Broadcast(MessengerEvents.GAME_OVER_HIT, GameOverReason.Projectile);
		}
	}
}
