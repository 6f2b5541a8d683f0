using UnityEngine;

/// <summary>
/// Places the pending area power-up into the current area.
/// </summary>
public class AddPowerUpIntoAreaCommand : Command.ICommand
{
	[IoC.Inject] public PowerUpModel           powerUpModel          { private get; set; }
	[IoC.Inject] public ActorModel             actorModel            { private get; set; }
	[IoC.Inject] public TutorialModel          tutorialModel         { private get; set; }
	[IoC.Inject] public IGenerateAreaModel     generateAreaModel     { private get; set; }
	[IoC.Inject] public IPowerUpFactory        powerUpFactory        { private get; set; }
	[IoC.Inject] public AreaModel			   areaModel			 { private get; set; }
	[IoC.Inject] public CannonBossModel		   cannonBossModel		{ private get; set;  }

	public void Execute ()
	{
		//Grab the power up type.
		InGamePowerUpType inGamePowerUpType = powerUpModel.nextAreaPowerUp;
		
		// No power-up when none is pending, one is in use, or in boss, warp or tutorial areas; it
		// stays pending.
		if(inGamePowerUpType != InGamePowerUpType.None && !powerUpModel.IsPowerUpCurrentlyInUse() && !areaModel.bossArea && !areaModel.warpArea && !tutorialModel.playTutorial)
		{
			//The power up type CoinAreas is not placed in siege areas.
			if(areaModel.siegeArea && inGamePowerUpType == InGamePowerUpType.CoinAreas) 
			{
				// Returns without clearing, so the CoinAreas power-up waits for the next non-siege
				// area.
				return;
			}

			//Get a power up prefab
			IActor powerUp = powerUpFactory.Create(inGamePowerUpType);			
			
			GameObject area = generateAreaModel.currentArea.gameObject;				
			actorModel.AddActor(powerUp, area);

			//Reset next area power up
			powerUpModel.nextAreaPowerUp = InGamePowerUpType.None;
		}
	}
}
