/*
 * Queues a small coin worth 1 at the given position in the combo model instead of spawning it
 * directly.
 */
using UnityEngine;

public class CoinToCreateCommand : Command.ICommand {
	
	[IoC.Inject]
	public CoinComboModel coinComboModel{private get; set;}
	
	public Vector3 position{private get; set;}
	
	public void Execute ()
	{
		CoinToCreate coinToCreate = new CoinToCreate();
		coinToCreate.pos = position;
		coinToCreate.coinType = CoinType.Small;
		coinToCreate.coinValue = 1;
		
		coinComboModel.AddCoinToCreate(coinToCreate);
	}
}
