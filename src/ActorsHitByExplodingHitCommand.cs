/*
 * Hits the live actors of the current area that lie within DISTANCE of an explosion position,
 * waiting until the end of the frame before looking; the blast position is read after that wait.
 */
using System.Collections;
using Command;
using IoC;
using UnityEngine;

public class ActorsHitByExplodingHitCommand : ICommand
{
    private const int DISTANCE = 2;

    [Inject]
    public ActorModel actorModel { private get; set; }

    [Inject]
    public IGenerateAreaModel generateAreaModel { private get; set; }

    public Vector3 position { private get; set; }

    public void Execute()
    {
        Coroutiner.StartCoroutine(HitNearByActors());
    }

    private IEnumerator HitNearByActors()
    {
        yield return new WaitForEndOfFrame();

        GameObject area = generateAreaModel.currentArea.gameObject;

        Vector3 actorPosition = Vector3.zero;

        if (actorModel.GetAllActors(area) != null)
        {
            // The list is copied with ToArray so that actors added or removed by ProjectileHit
            // during the loop don't disturb the enumeration.
            foreach (IActor actor in actorModel.GetAllActors(area).ToArray())
            {
                if (actor != null && actor.GameObject != null && !actor.destroy)
                {
                    actorPosition = actor.GameObject.transform.localPosition;

                    bool distance = Distance.IsWithinDistance(position, actorPosition, DISTANCE);

                    // An actor sitting at the blast position itself is left out.
                    if (distance && actorPosition != position)
                    {
                        // Blast hits on ShakingCactus and Splat actors are made with addScore
                        // switched off.
                        if (actor.actorType == ActorType.ShakingCactus || actor.actorType == ActorType.Splat)
                        {
                            actor.addScore = false;
                        }

                        actor.ProjectileHit();
                    }
                }
            }
        }
    }
}
