/*
 * Checks destroy-count milestones for the actor type just destroyed, reading the counts from
 * ActorModel, and broadcasts AWARD_ACHIEVEMENT with the matching achievement name. Obstacle types
 * are tested at a count of 250 and enemy types at 500. The four bomb types share one summed total,
 * which is tested at 250.
 */
using Command;
using IoC;

public class ActorDestroyedAchievement : ICommand
{
    [Inject]
    public ActorModel model { private get; set; }

    /// <summary>
    /// Must be set before Execute; AchievementsController assigns it from the ACTOR_TYPE_DESTROYED
    /// event.
    /// </summary>
    public ActorType actorType { private get; set; }

    public void Execute()
    {
        int count = model.GetActorTypeDestroyedCount(actorType);
        // Matches exact counts only: a count of 251 or 499 awards nothing, so each milestone fires
        // only on the call where the count equals it. Types with no case in the helper switches,
        // such as the bomb types, pass through without effect.
        switch (count)
        {
            case 250:
                ActorsHit();
                break;
            case 500:
                EnemiesHit();
                break;
        }

        // Bomb types are handled here, apart from the switch, because their milestone uses the
        // combined total of all four types.
        if (actorType == ActorType.Bomb || actorType == ActorType.BombOnChain || actorType == ActorType.BombOrbit || actorType == ActorType.BombTranslate)
        {
            Bomb();
        }
    }

    private void ActorsHit()
    {
        switch (actorType)
        {
            case ActorType.ExploadableBarrel:
                Award("ExploadableBarrel250");
                break;
            case ActorType.SmashableBarrel:
                Award("SmashableBarrel250");
                break;
            case ActorType.Crate:
                Award("Crate250");
                break;
            case ActorType.ShakingCactus:
                Award("ShakingCactus250");
                break;
            case ActorType.Splat:
                Award("BoomFruit250");
                break;
        }
    }

    private void EnemiesHit()
    {
        switch (actorType)
        {
            case ActorType.Static:
                Award("Lemurs500");
                break;
            case ActorType.StaticDoubleHit:
                Award("Chimps500");
                break;
            case ActorType.Projectile:
                Award("Orangutans500");
                break;
            case ActorType.ShieldBomb:
                Award("LavaGorilla500");
                break;
            case ActorType.Shield:
                Award("WoodenGorilla500");
                break;
            case ActorType.CoinCollector:
                Award("CoinCollector500");
                break;
            case ActorType.TrapDoor:
                Award("Baboon500");
                break;
            case ActorType.Mage:
                Award("WitchDoctor500");
                break;
        }
    }

    private void Bomb()
    {
        int bombCount = model.GetActorTypeDestroyedCount(ActorType.Bomb);
        int bombOnChainCount = model.GetActorTypeDestroyedCount(ActorType.BombOnChain);
        int bombOrbitCount = model.GetActorTypeDestroyedCount(ActorType.BombOrbit);
        int bombTranslateCount = model.GetActorTypeDestroyedCount(ActorType.BombTranslate);
        // Example: 100 + 50 + 60 + 40 = 250 meets the milestone, but a total of 251 does not.
        int totalBombCount = bombCount + bombOnChainCount + bombOrbitCount + bombTranslateCount;
        if (totalBombCount == 250) { Award("LavaBombs250"); }
    }

    private void Award(string type)
    {
        Messenger.Broadcast("AWARD_ACHIEVEMENT", type);
    }
}
