/*
 * Builds the cannon boss from the object pool and places it under actorData.parent at the given
 * local position. It injects the boss and combo models and runs Init. It then configures the
 * boss's three cannon objects and registers each one with ActorModel under the current area's game
 * object. Only the boss is returned, so the cannons are reached through ActorModel and not through
 * the return value.
 */
using IoC;
using UnityEngine;

public class CannonBossFactory : IActorFactory
{
    [Inject]
    public CannonBossModel cannonBossModel { private get; set; }
    [Inject]
    public ComboModel comboModel { private get; set; }
    [Inject]
    public ActorModel actorModel { private get; set; }
    [Inject]
    public IGenerateAreaModel generateAreaModel { private get; set; }

    #region IActorFactory implementation

    public IActor Create(ActorData actorData)
    {
        var assetName = "CannonBoss";
        var factoryObject = ObjectPoolModel.instance.GetObjectForType(assetName, false);
        factoryObject.transform.parent = actorData.parent;
        factoryObject.transform.localPosition = actorData.position;
        var cannonBoss = factoryObject.GetComponent<CannonBoss.CannonBossEnemy>();
        cannonBoss.cannonBossModel = cannonBossModel;
        cannonBoss.comboModel = comboModel;
        cannonBoss.actorType = actorData.actorType;
        cannonBoss.dropCoin = true;
        cannonBoss.coinOffset = Vector3.zero;
        cannonBoss.objectPoolName = assetName;
        // The boss is fully configured and initialized before any of its cannons are touched.
        cannonBoss.Init();

        CreateCannon(cannonBoss.leftCannon);
        CreateCannon(cannonBoss.middleCannon);
        CreateCannon(cannonBoss.rightCannon);

        return cannonBoss;
    }

    /// <summary>
    /// The cannon object must carry a CannonBossCannon component, or GetComponent returns null and
    /// the next line throws. The actor type is always CannonBossCannon, whatever the boss's
    /// actorData holds. AddActor receives the current area's game object as the parent, not the
    /// boss.
    /// </summary>
    private void CreateCannon(GameObject cannon)
    {
        var cannonBossCannon = cannon.GetComponent<CannonBoss.CannonBossCannon>();
        cannonBossCannon.cannonBossModel = cannonBossModel;
        cannonBossCannon.actorType = ActorType.CannonBossCannon;
        cannonBossCannon.Init();

        var area = generateAreaModel.currentArea;
        var parent = area.gameObject;

        actorModel.AddActor(cannonBossCannon, parent);
    }

    #endregion
}
