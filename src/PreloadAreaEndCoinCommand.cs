/*
 * Stores a large coin worth 10 at (0, 0, 3) for CreateAreaEndCoinCommand to spawn later.
 */
using UnityEngine;

public class PreloadAreaEndCoinCommand : Command.ICommand {
	
	[IoC.Inject]
	public CoinsModel coinsModel{private get; set;}
	
	public void Execute()
	{
		CoinToCreate coinToCreate = new CoinToCreate();
		coinToCreate.pos = new Vector3(0, 0, 3);
		coinToCreate.coinType = CoinType.Large;
		coinToCreate.coinValue = 10;
		
		coinsModel.endAreaCoinToCreate = coinToCreate;
	}
}
