/*
 * Forwards a touch to the coin's CoinTouchObject when the touched object is registered as a coin
 * in the current area or, failing that, in the previous area if there is one. Other touched
 * objects are ignored.
 */
using UnityEngine;

public class CoinTouchedCommand : Command.ICommand {
    
	[IoC.Inject]
	public CoinsModel model{private get; set;}
	
	[IoC.Inject]
	public IGenerateAreaModel generateAreaModel{private get; set;}
	
	public GameObject touchedObj{private get; set;}

    public void Execute()
    {
		GameObject currentArea = generateAreaModel.currentArea.gameObject;
		if(model.IsCoin(touchedObj, currentArea))
		{
			CoinTouched();
		}
		else 
		{
			Transform previousAreaTransform = generateAreaModel.previousArea;
			if(previousAreaTransform != null)
			{
				GameObject previousArea = previousAreaTransform.gameObject;
				if(model.IsCoin(touchedObj, previousArea))
				{
					CoinTouched();
				}
			}
		}
    }
		
	private void CoinTouched()
	{
		CoinTouchObject coinTouchObject = touchedObj.GetComponent<CoinTouchObject>();
		coinTouchObject.Touched();
	}
}
