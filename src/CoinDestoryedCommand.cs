/*
 * Returns a destroyed coin to the object pool and unregisters it from the coins model. It checks
 * the current area first and then, if one exists, the previous area. Objects not registered as
 * coins in either area are ignored.
 */
using UnityEngine;

public class CoinDestoryedCommand : Command.ICommand {
	
	[IoC.Inject]
	public CoinsModel model{private get; set;}
	
	[IoC.Inject]
	public IGenerateAreaModel generateAreaModel{private get; set;}
	
	public GameObject touchedObj{private get; set;}
	public string name{private get; set;}
	
	public void Execute ()
	{
		GameObject currentArea = generateAreaModel.currentArea.gameObject;
		if(model.IsCoin(touchedObj, currentArea))
		{
			RemoveCoin(currentArea);
		}
		else 
		{
			Transform previousAreaTransform = generateAreaModel.previousArea;
			if(previousAreaTransform != null)
			{
				GameObject previousArea = previousAreaTransform.gameObject;
				if(model.IsCoin(touchedObj, previousArea))
				{
					RemoveCoin(previousArea);
				}
			}
		}
	}
	
	private void RemoveCoin(GameObject area)
	{
		ObjectPoolModel.instance.PoolObject(touchedObj, name);
		model.RemoveCoinObject(touchedObj, area);
	}
}
