/*
 * Cleans up the current area's actors: requests a coin at each eligible actor when drops are
 * allowed, and removes and destroys those marked destroyOnAreaComplete.
 */
using Command;
using IoC;
using UnityEngine;

public class RemoveEnemiesCommand : ICommand
{
    [Inject]
    public ActorModel model { private get; set; }

    [Inject]
    public IGenerateAreaModel generateAreaModel { private get; set; }

    public bool allowDropCoins { private get; set; }

    public void Execute()
    {
        GameObject area = generateAreaModel.currentArea.gameObject;
        System.Collections.Generic.List<IActor> actors = model.GetAllActors(area);

        if (actors != null)
        {
            for (int i = 0; i < actors.Count; i++)
            {
                IActor actor = model.GetActor(i, area);

                if (actor != null)
                {
                    // A coin is requested only for untouched actors whose dropCoin is set; when
                    // drops are not allowed, dropCoin is cleared instead, on surviving and
                    // destroyed actors alike.
                    if (allowDropCoins && actor.dropCoin && !actor.touched)
                    {
                        GameObject actorObj = actor.GameObject;

                        Messenger.Broadcast<Vector3>("COIN_TO_CREATE", actorObj.transform.localPosition);
                    }

                    if (!allowDropCoins)
                    {
                        actor.dropCoin = false;
                    }

                    if (actor.destroyOnAreaComplete)
                    {
                        model.RemoveActor(actor, area);

                        actor.DestroyActor();

                        // Stepping back makes the next pass read index i again: with actors A, B,
                        // C and A removed, i goes to -1 and then 0, where B is found if removal
                        // shifted it down.
                        i--;
                    }
                }
            }
        }
    }
}
