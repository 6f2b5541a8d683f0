/*
 * Hits and scores each registered actor of the current area, first playing an effect at its world
 * position: the clear-area effect while the clearArea power-up is in use, the area-skip effect
 * otherwise.
 */
using System.Collections.Generic;
using Command;
using IoC;
using UnityEngine;

public class AreaSkipRemoveAllActorsCommand : ICommand
{
    [Inject]
    public ActorModel model { private get; set; }

    [Inject]
    public PowerUpModel powerUpModel { private get; set; }

    [Inject]
    public IGenerateAreaModel generateAreaModel { private get; set; }

    public void Execute()
    {
        GameObject area = generateAreaModel.currentArea.gameObject;

        EffectType effectType = EffectType.AreaSkipEffect;

        if (powerUpModel.clearArea == PowerUpInUse.InUse)
        {
            effectType = EffectType.ClearAreaEffect;
        }

        List<IActor> actors = model.GetAllActors(area);

        if (actors != null)
        {
            for (int i = 0; i < actors.Count; i++)
            {
                // Actors are read by index through the model, with Count re-read on every pass,
                // and each is checked with IsActor before it is hit.
                IActor actor = model.GetActor(i, area);

                if (model.IsActor(actor, area))
                {
                    Messenger.Broadcast<EffectType, Vector3>("PLAY_EFFECT", effectType, actor.GameObject.transform.position);
                    actor.HitAndScore();
                }
            }
        }
    }
}
