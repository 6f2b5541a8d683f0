/*
 * Returns every recorded one-shot effect that is still active to the pool under its stored type
 * name, then empties the record, including entries whose objects were already inactive.
 */
using System.Collections.Generic;
using Command;
using IoC;
using UnityEngine;

public class RemoveEffectsCommand : ICommand
{
	[Inject]
	public EffectsModel effectsModel { private get; set; }

	[Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }

	public void Execute()
	{
		List<Effect> effects = effectsModel.GetAllEffects();

		for(int i = 0; i < effects.Count; i++)
		{
			GameObject obj = effects[i].effectObj;
			string type = effects[i].name;

			if(obj.activeSelf)
			{
				objectPoolModel.PoolObject(obj, type);
			}
		}

		effectsModel.ClearEffects();
	}
}
