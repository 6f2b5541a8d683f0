/*
 * Applies a projectile hit to a game object only when it carries an ActorBase component that
 * ActorModel reports as an actor of the current area; other objects are ignored.
 */
using Command;
using IoC;
using UnityEngine;

public class ActorHitByProjectileCommand : ICommand
{
    [Inject]
    public ActorModel model { private get; set; }

    [Inject]
    public IGenerateAreaModel generateAreaModel { private get; set; }

    public GameObject actorObj { private get; set; }

    public void Execute()
    {
        GameObject areaObject = generateAreaModel.currentArea.gameObject;

        ActorBase actor = actorObj.GetComponent<ActorBase>();

        if (actor != null && model.IsActor(actor, areaObject))
        {
            actor.ProjectileHit();
        }
    }
}
