/*
 * Takes a coin from the object pool, parents it to the current area, configures its touch
 * component and registers it in the coins model, then announces it with COIN_ADDED.
 */
using UnityEngine;

public class CreateCoinCommand : Command.ICommand {
    
	[IoC.Inject]
	public CoinsModel model{private get; set;}
	
	[IoC.Inject]
	public PowerUpModel powerUpModel{private get; set;}
	
	[IoC.Inject]
	public IGenerateAreaModel generateAreaModel{private get; set;}
	
	public CoinToCreate coinToCreate{private get; set;}
	
	private const float Y_POS = .5f;
	
    public void Execute()
    {
		// Y_POS lifts the coin half a unit above the requested point. The result is a local
		// position under the area; for example, pos (1, 0, 3) lands at local (1, 0.5, 3).
		Vector3 pos = new Vector3(coinToCreate.pos.x, coinToCreate.pos.y + Y_POS, coinToCreate.pos.z);
		string coinObjectName = (coinToCreate.coinType == CoinType.Large) ? "LargeCoin" : "SmallCoin";
		
		GameObject coin = ObjectPoolModel.instance.GetObjectForType(coinObjectName, false);
		
		coin.transform.parent = generateAreaModel.currentArea.transform;
		coin.transform.localPosition = pos;
		
		CoinTouchObject coinTouchObject = coin.GetComponent<CoinTouchObject>();
		coinTouchObject.coinType = coinToCreate.coinType;
		coinTouchObject.coinValue = coinToCreate.coinValue;
		coinTouchObject.objectPoolName = coinObjectName;
		coinTouchObject.Init();
		
		GameObject currentArea = generateAreaModel.currentArea.gameObject;
		model.AddCoinObject(coin, currentArea);
		
		Messenger.Broadcast<GameObject>("COIN_ADDED", coin);
		
		//Using if cause change to PowerUp != NotInUse effects many other things... eg. don't play starting coin fall audio
		if(powerUpModel.coinMagnet == PowerUpInUse.InUse)
		{
			Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CoinHookPowerUp);
			// With the magnet active, the coin is touched right after Init and registration, so it
			// counts as touched as soon as it is created.
			coinTouchObject.Touched();
		}
    }
}
