/*
 * Passes a touch at hitPoint to the touched object's ActorBase only when it is an actor of the
 * current area, the combo maximum is not reached and canCombo is true.
 */
using Command;
using IoC;
using UnityEngine;

public class ActorTouchedCommand : ICommand
{
    [Inject]
    public ActorModel model { private get; set; }

    [Inject]
    public ComboModel comboModel { private get; set; }

    [Inject]
    public IGenerateAreaModel generateAreaModel { private get; set; }

    public GameObject actorObj { private get; set; }

    public Vector3 hitPoint { private get; set; }

    public void Execute()
    {
        GameObject areaObject = generateAreaModel.currentArea.gameObject;

        ActorBase actor = actorObj.GetComponent<ActorBase>();

        if (actor != null && model.IsActor(actor, areaObject) && !comboModel.MaxComboReached() && comboModel.canCombo)
        {
            actor.Touched(hitPoint);
        }
    }
}
