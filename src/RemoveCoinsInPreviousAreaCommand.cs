/*
 * On REMOVE_ALL_ACTORS, pools each coin registered in the previous area and resets the coin-area
 * collection count. It clears that area's registry only after the loop has read it.
 */
using UnityEngine;

public class RemoveCoinsInPreviousAreaCommand : Command.ICommand {
	
	[IoC.Inject]
	public CoinsModel model{private get; set;}
	
	[IoC.Inject]
	public IGenerateAreaModel generateAreaModel{private get; set;}

    public void Execute()
    {
		GameObject previousArea = generateAreaModel.previousArea.gameObject;
		
		for(int i = 0; i < model.CoinObjectCount(previousArea); i++)
		{
			GameObject coin = model.GetCoinAtPosition(i, previousArea);
			ObjectPoolModel.instance.PoolObject(coin, null);
		}
		
		model.coinsCollectedInCoinArea = 0;
		
		model.ClearCoinObjects(previousArea);
    }
}
