/*
 * Adds the coin value to the user's total and counts one more coin collected in the coin area,
 * whatever its value.
 */
using UnityEngine;

public class IncreaseUserCoinCommand : Command.ICommand {
	
	[IoC.Inject]
	public CoinsModel model{private get; set;}
	
	[IoC.Inject]
	public PowerUpUpgradeModel powerUpModel{private get; set;}
	
	public int coinValue{private get; set;}
	
    public void Execute()
    {
		model.coinsCollectedInCoinArea++;
		model.IncreaseUserCoinAmount(coinValue);
	}
}
