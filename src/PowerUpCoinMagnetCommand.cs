/*
 * Runs the coin-magnet power-up. It marks the magnet as in use, touches every coin already in the
 * current area, then starts the base timer. The length is ten seconds plus an upgrade bonus and a
 * bonus for the current character. Finishing clears the in-use flag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Command;
using IoC;

public class PowerUpCoinMagnetCommand : AbstractPowerUpCommand
{
	[Inject]
	public CoinsModel coinsModel { private get; set; }
	
	[Inject]
	public PlayerModel playerModel { private get; set; }
	
	[Inject]
	public PlayerCharactersModel playerCharactersModel { private get; set; }
	
	private const int LENGTH_OF_ITEM = 10;
	
	public PowerUpCoinMagnetCommand(){}
	
	public override void Execute()
	{
		this.model.coinMagnet = PowerUpInUse.InUse;		
		this.model.iconType = InGamePowerUpIcons.COIN_MAGNET;
		
		// This collects only the coins present at activation. It runs before base.Execute, so
		// before the timer starts.
		CollectExistingCoins();
		
		base.Execute();
	}
	
	protected override void SetTime()
	{			
		int extraTime = powerUpUpgradeModel.GetExtraTimeBasedOnUpgrade(PowerUp.CoinMagnet);
		
		PlayerCharacterType type = playerModel.playerCharacter.type;
		int characterExtraTime = playerCharactersModel.CurrentCharacterPowerUpExtraTime(type, PowerUp.CoinMagnet);
		
		// Example: an upgrade bonus of 3 and a character bonus of 2 give 15 seconds.
		this.model.powerUpLengthInSeconds = PowerUpCoinMagnetCommand.LENGTH_OF_ITEM + extraTime + characterExtraTime;
	}
	
	private void CollectExistingCoins()
	{
		GameObject areaObject = generateAreaModel.currentArea.gameObject;
		IEnumerable<GameObject>screenCoins = coinsModel.GetAllCoins(areaObject);
		
		// A null list means there is nothing to collect. Coins already touched are skipped, so
		// Touched is called once per coin here.
		if(screenCoins != null)
		{
			foreach(GameObject coin in screenCoins)
			{
				CoinTouchObject touchObject = coin.GetComponent<CoinTouchObject>();
				if(!touchObject.touched)
				{
					touchObject.Touched();
				}
			}
		}
	}
	
	protected override void FinishPowerUp()
	{
		this.model.coinMagnet = PowerUpInUse.NotInUse;
		base.FinishPowerUp();
	}
}
