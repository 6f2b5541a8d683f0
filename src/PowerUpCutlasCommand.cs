/*
 * Runs the cutlass power-up for a fixed twenty seconds. It puts the cutlass in the player's hand,
 * then clears enemy projectiles and plays a slash. DestroyProjectiles reschedules itself through a
 * coroutine every two seconds while the model's cutlass flag is in use, so clearing the flag in
 * FinishPowerUp ends the loop.
 */
using UnityEngine;
using System.Collections;
using Command;
using IoC;

public class PowerUpCutlasCommand : AbstractPowerUpCommand
{	
	[Inject]
	public PlayerModel playerModel { private get; set; }
	
	private const int LENGTH_OF_ITEM = 20;
	
	public PowerUpCutlasCommand(){}
	
	public override void Execute()
	{
		this.model.cutlass = PowerUpInUse.InUse;
		this.model.iconType = InGamePowerUpIcons.CUTLAS;
		
		Messenger.Broadcast<GameObject>(Messages.CUTLASS_HAND, playerModel.playerInGame);
		DestroyProjectiles();
		
		base.Execute();
	}
	
	protected override void SetTime()
	{
		// No upgrade or character bonus is added, so upgrades never change this length.
		this.model.powerUpLengthInSeconds = LENGTH_OF_ITEM;
	}
	
	private IEnumerator LoopDestroyProjectiles()
	{
		yield return new WaitForSeconds(2.0f);
		DestroyProjectiles();
	}
	
	private void DestroyProjectiles()
	{
		// Checked on each pass, so a pending two-second wait that ends after finishing does
		// nothing and stops the loop.
		if(this.model.cutlass == PowerUpInUse.InUse)
		{
			Messenger.Broadcast(Messages.DESTROY_ALL_ENEMY_PROJECTILES);
			Messenger.Broadcast<PlayerAnimation>(Messages.PLAYER_ANIMATION, PlayerAnimation.GameSlash);
			Coroutiner.StartCoroutine(LoopDestroyProjectiles());
		}
	}
	
	protected override void FinishPowerUp()
	{		
		// Puts the cutlass back on the body and returns the player to the shoot animation.
		Messenger.Broadcast<GameObject>(Messages.CUTLASS_BODY, playerModel.playerInGame);
		Messenger.Broadcast(Messages.POWER_UP_CUTLASS_FINISH);
		Messenger.Broadcast<PlayerAnimation>(Messages.PLAYER_ANIMATION, PlayerAnimation.GameShoot);
		
		this.model.cutlass = PowerUpInUse.NotInUse;
		
		base.FinishPowerUp();
	}
}
