/*
 * Handles a player bomb throw. It takes a CH_HER_Bomb object from the pool and places it beside
 * the player's in-game bomb at the same local position. It injects the models, the throw data and
 * the target, runs Init, and then has the player face the bomb's end position and plays the throw
 * sound.
 */
using IoC;
using UnityEngine;

public class PlayerBombProjetileFactory : IPlayerProjectileFactory
{

    #region models

    [Inject]
    public PlayerModel playerModel { private get; set; }
    [Inject]
    public ActorModel actorModel { private get; set; }
    [Inject]
    public PlayerProjectileModel playerProjectileModel { private get; set; }
    [Inject]
    public IGenerateAreaModel generateAreaModel { private get; set; }

    #endregion

    #region IActorFactory implementation

    public void Create(PlayerProjectileThrown playerProjectile)
    {
        // playerProjectile.actorTargeted must be set, or this line throws.
        var playerTargeted = playerProjectile.actorTargeted.actor;
        var playerGameBomb = playerModel.playerInGameBomb;
        var factoryObject = ObjectPoolModel.instance.GetObjectForType("CH_HER_Bomb", false);
        // Giving the new bomb the in-game bomb's parent makes the copied localPosition put it at
        // the same spot.
        factoryObject.transform.parent = playerGameBomb.transform.parent.transform;
        factoryObject.transform.localPosition = playerGameBomb.transform.localPosition;

        var playerBombProjectile = factoryObject.GetComponent<PlayerBombProjectile>();
        playerBombProjectile.playerProjectileModel = playerProjectileModel;
        playerBombProjectile.playerProjectile = playerProjectile;
        playerBombProjectile.actorModel = actorModel;
        playerBombProjectile.generateAreaModel = generateAreaModel;
        playerBombProjectile.currentTarget = playerTargeted;
        playerBombProjectile.objectPoolName = "CH_HER_Bomb";
        playerBombProjectile.Init();

        // endPosition is read after Init, so any value Init assigns is the one the player turns
        // toward.
        PlayerLookAtProjectile(playerBombProjectile.endPosition);
        Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.PistolCannon);
    }
    /// <summary>
    /// Only broadcasts the target point; listeners of PLAYER_LOOK_AT decide how the player turns.
    /// </summary>
    private void PlayerLookAtProjectile(Vector3 pos)
    {
        Messenger.Broadcast<Vector3>("PLAYER_LOOK_AT", pos);
    }

    #endregion
}
