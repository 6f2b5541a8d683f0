/*
 * Works out how many points a scoring event is worth and, if the amount is non-zero, rebroadcasts
 * it as ADD_SCORE so it can be applied. An entry flagged as an enemy projectile is priced by the
 * player's cutlass type; any other entry is priced by its actor type. The computed amount replaces
 * whatever amount the incoming entry held.
 */
using UnityEngine;
using Command;
using IoC;

public class CalculateScoreCommand : ICommand
{
    [Inject]
    public PowerUpModel powerUpModel{ private get; set; }
    [Inject]
    public PlayerModel playerModel{ private get; set; }

    public AddScore addScore { private get; set; }


    public void Execute()
    {
        AddScore myAddScore = addScore;
        int theAmount = 0;

        if (myAddScore.enemyProjectile)
        {
            theAmount = EnemyProjectileAmount();
        }
        else
        {
            theAmount = ActorAmount();
        }

        myAddScore.amount = theAmount;

        // While the areaSkip power-up is in use, zero and negative amounts are dropped, so hitting
        // a Splat (-5) costs nothing during it.
        if (powerUpModel.areaSkip == PowerUpInUse.InUse
            && myAddScore.amount <= 0)
        {
            // Returning here skips the broadcast, although the amount on the entry has already
            // been overwritten.
            return;
        }

        // Only entries that ask for scoring and carry a non-zero amount are broadcast. Outside
        // areaSkip, a -5 penalty still goes through.
        if (myAddScore.addScore
            && myAddScore.amount != 0)
        {
            Messenger.Broadcast<AddScore>(MessageName.ADD_SCORE, myAddScore);
        }
    }

    /// <summary>
    /// Maps the actor type to a fixed value: three hazard types cost 5 points, breakables and boss
    /// cannons give 1, tougher enemies give 2 to 10, and the two bosses give 500. Unlisted types
    /// give 0.
    /// </summary>
    private int ActorAmount()
    {
        switch (addScore.actorType)
        {
            case ActorType.Splat:
            case ActorType.ShakingCactus:
            case ActorType.TotemBlockSpiked:
                {
                    return -5;
                }
            case ActorType.Static:
            case ActorType.Crate:
            case ActorType.TreasureChest:
            case ActorType.ExploadableBarrel:
            case ActorType.SmashableBarrel:
            case ActorType.CannonBossCannon:
            case ActorType.KrakenBossCannon:
                {
                    return 1;
                }
            case ActorType.StaticDoubleHit:
                {
                    return 2;
                }
            case ActorType.Projectile:
            case ActorType.Cannon:
            case ActorType.StaticThreeHit:
            case ActorType.BambooCannon:
                {
                    return 4;
                }
            case ActorType.Shield:
            case ActorType.ShieldBomb:
            case ActorType.CoinCollector:
                {
                    return 6;
                }
            case ActorType.ShieldProjectile:
            case ActorType.ShieldBombProjectile:
                {
                    return 8;
                }
            case ActorType.Mage:
            case ActorType.Baboon:
                {
                    return 10;
                }
            case ActorType.CannonBoss:
            case ActorType.KrakenBoss:
                {
                    return 500;
                }
            default:
                {
                    return 0;
                }
        }
    }

    /// <summary>
    /// Prices a destroyed enemy projectile by the player's current cutlass, from 5 for Steal up to
    /// 30 for Telescope; any unlisted cutlass type gives 0.
    /// </summary>
    private int EnemyProjectileAmount()
    {
        switch (playerModel.playerCutlass.type)
        {
            case PlayerCutlassType.Steal:
                {
                    return 5;
                }
            case PlayerCutlassType.Candy:
                {
                    return 10;
                }
            case PlayerCutlassType.Samuri:
                {
                    return 15;
                }
            case PlayerCutlassType.Legend:
            case PlayerCutlassType.Trident:
            case PlayerCutlassType.FishingRod:
                {
                    return 20;
                }
            case PlayerCutlassType.Ukelele:
            case PlayerCutlassType.RollingPin:
                {
                    return 25;
                }
            case PlayerCutlassType.Telescope:
                {
                    return 30;
                }
            default:
                {
                    return 0;
                }
        }
    }

}
