/*
 * Spawns the end-of-area coin stored by PreloadAreaEndCoinCommand by broadcasting CREATE_COIN. It
 * does this only outside the tutorial, without the coin-area power-up, and when the area is not an
 * intro, coin, daily challenge or warp area.
 */
using UnityEngine;

public class CreateAreaEndCoinCommand : Command.ICommand {
	
	[IoC.Inject]
	public CoinsModel coinsModel{private get; set;}
	
	[IoC.Inject]
	public TutorialModel tutorialModel{private get; set;}
	
	[IoC.Inject]
	public PowerUpModel powerUpModel{private get; set;}
	
	[IoC.Inject]
	public AreaModel areaModel{private get; set;}
	
	public void Execute ()
	{
		if(!tutorialModel.playTutorial
			&& powerUpModel.coinArea == PowerUpInUse.NotInUse
			&& !areaModel.introArea
			&& !areaModel.coinArea
			&& !areaModel.dailyChallengeArea
			&& !areaModel.warpArea)
		{
			Messenger.Broadcast<CoinToCreate>("CREATE_COIN", coinsModel.endAreaCoinToCreate);
		}
	}
}
