/*
 * Finds the first target record whose tracked object is objectTargeted. It pools that record's
 * marker sprite under targetFromObjectPool, removes the record, and broadcasts REDUCE_COMBO_COUNT.
 */
using UnityEngine;
using Command;
using IoC;

public class DestroyTargetCommand : ICommand {

	#region Injection 
	
	[Inject]
	public TargetModel model{ private get; set; }
    [Inject]
    public ComboModel comboModel { private get; set; }
	
	#endregion

	
	#region Properties
	
	public GameObject objectTargeted{ private get; set; }

    public string targetFromObjectPool{ private get; set; }
	
	#endregion
	
	#region Implement ICommand

	public void Execute ()
	{
        for (int i = 0; i < model.GetTargets().Count; i++)
        {
            if (model.GetTargets()[i].objectToTarget == objectTargeted)
            {
                TargetData targetData = model.GetTargets()[i];

                ObjectPoolModel.instance.PoolObject(targetData.targetSprite, targetFromObjectPool);

                model.RemoveTarget(targetData);
                Messenger.Broadcast(MessageName.REDUCE_COMBO_COUNT);
                // Stops at the first match, so each call removes at most one record and sends at
                // most one combo reduction. If no record matches, nothing happens.
                break;
            }
        }
	}
	#endregion
}
