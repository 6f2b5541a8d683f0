/*
 * Runs the coin-area power-up. It marks the area as in use, resets the per-area coin count and
 * starts the coin-rush sound and music, then hands timing to the base class. The length is ten
 * seconds plus the upgrade bonus. On finish, FINISH_COIN_AREA is sent at once if the area is
 * still, or deferred until the next DRAW_NEW_AREA.
 */
using UnityEngine;
using Command;
using IoC;

public class PowerUpCoinAreaCommand : AbstractPowerUpCommand
{
	
	[Inject]
	public CoinsModel coinModel { private get; set; }
	
	private const int LENGTH_OF_ITEM = 10;
	
	public PowerUpCoinAreaCommand(){}
	
	public override void Execute()
	{
		this.model.coinArea = PowerUpInUse.InUse;
		
		this.model.iconType = InGamePowerUpIcons.COIN_AREAS;
		
		// Update this for the next area
		this.coinModel.coinsCollectedInCoinArea = 0;
		
		Messenger.Broadcast<AudioType>(Messages.PLAY_AUDIO, AudioType.ExplodingBarrel);
		
		Messenger.Broadcast(Messages.COIN_AREA);
		
		Messenger.Broadcast(Messages.PLAY_COIN_RUSH_MUSIC);
		
		// Called last so the flags and messages above are in place before timing starts.
		base.Execute();
	}
	
	protected override void SetTime()
	{
		int extraTime = powerUpUpgradeModel.GetExtraTimeBasedOnUpgrade(PowerUp.CoinArea);
		
		// Example: an upgrade bonus of 2 gives 12 seconds.
		this.model.powerUpLengthInSeconds = PowerUpCoinAreaCommand.LENGTH_OF_ITEM + extraTime;
	}
	
	protected override void FinishPowerUp()
	{	
		this.model.coinArea = PowerUpInUse.NotInUse;
		
		Messenger.Broadcast(Messages.STOP_COIN_RUSH_MUSIC);
		
		if(!generateAreaModel.movingArea)
		{
			Messenger.Broadcast(Messages.FINISH_COIN_AREA);			
		}
		else
		{
			// This is a one-shot listener. PlayerFinishedMoving removes itself before
			// broadcasting, so the finish message goes out once.
			Messenger.AddListener(Messages.DRAW_NEW_AREA, PlayerFinishedMoving);
		}
		base.FinishPowerUp();
	}
	
	private void PlayerFinishedMoving()
	{
		Messenger.RemoveListener(Messages.DRAW_NEW_AREA, PlayerFinishedMoving);
		Messenger.Broadcast(Messages.FINISH_COIN_AREA);
	}
}
