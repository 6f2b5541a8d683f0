/*
 * Destroys each non-null actor registered under the previous area, reading them by index through
 * the model, and then clears that area's entry in ActorModel. Nothing is done when the model
 * returns no list for the area.
 */
using System.Collections.Generic;
using Command;
using IoC;
using UnityEngine;

public class RemoveAllPreviousActorsCommand : ICommand
{
    [Inject]
    public ActorModel model { private get; set; }

    [Inject]
    public IGenerateAreaModel generateAreaModel { private get; set; }

    public void Execute()
    {
        GameObject area = generateAreaModel.previousArea.gameObject;

        List<IActor> actorList = model.GetAllActors(area);

        if (actorList != null)
        {
            for (int i = 0; i < actorList.Count; i++)
            {
                IActor actor = model.GetActor(i, area);

                if (actor != null)
                {
                    actor.DestroyActor();
                }
            }

            model.ClearActor(area);
        }
    }
}
