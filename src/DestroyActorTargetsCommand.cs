/*
 * Returns each actor-type target marker it finds to the pool under the "Target" key and removes
 * its record from the target model.
 */
using UnityEngine;
using Command;
using IoC;

public class DestroyActorTargetsCommand : ICommand {

	[Inject]
	public TargetModel model{ private get; set; }
	
	#region Implement ICommand

	public void Execute ()
	{
		for (int i = 0; i < model.GetTargets().Count; i++)
		{
			if (model.GetTargets()[i].type == TargetType.Actor)
			{
				TargetData targetData = model.GetTargets()[i];

                ObjectPoolModel.instance.PoolObject(targetData.targetSprite, "Target");

				model.RemoveTarget(targetData);
				// Steps the index back so the slot just vacated by the removed record is checked
				// again.
				i--;
			}
		}
	}
	#endregion
}
