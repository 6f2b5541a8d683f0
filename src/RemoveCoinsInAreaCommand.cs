/*
 * Returns every coin registered in the current area to the pool with a null name, resets the
 * coin-area collection count, then clears the area's registry after the loop has read it.
 */
using UnityEngine;

public class RemoveCoinsInAreaCommand : Command.ICommand {
	
	[IoC.Inject]
	public CoinsModel model{private get; set;}
	
	[IoC.Inject]
	public IGenerateAreaModel generateAreaModel{private get; set;}

    public void Execute()
    {
		GameObject currentArea = generateAreaModel.currentArea.gameObject;
		
		for(int i = 0; i < model.CoinObjectCount(currentArea); i++)
		{
			GameObject coin = model.GetCoinAtPosition(i, currentArea);
			ObjectPoolModel.instance.PoolObject(coin, null);
		}
		
		model.coinsCollectedInCoinArea = 0;
		
		model.ClearCoinObjects(currentArea);
    }
	

}
