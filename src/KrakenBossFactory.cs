/*
 * Builds the kraken boss from the pool and places it under actorData.parent at the given local
 * position. It injects the kraken and combo models and runs Init. It then configures the boss's
 * three cannon objects and registers each with ActorModel under the current area's game object.
 * Only the boss is returned, so the cannons are reached through ActorModel.
 */
using IoC;
using UnityEngine;

public class KrakenBossFactory : IActorFactory
{
    [Inject]
    public KrakenBossModel krakenBossModel { private get; set; }
    [Inject]
    public ComboModel comboModel { private get; set; }
    [Inject]
    public ActorModel actorModel { private get; set; }
    [Inject]
    public IGenerateAreaModel generateAreaModel { private get; set; }

    #region IActorFactory implementation

    public IActor Create(ActorData actorData)
    {
        var assetName = "KrakenBoss";
        var factoryObject = ObjectPoolModel.instance.GetObjectForType(assetName, false);
        factoryObject.transform.parent = actorData.parent;
        factoryObject.transform.localPosition = actorData.position;
        var krakenBoss = factoryObject.GetComponent<KrakenBoss.KrakenBossEnemy>();
        krakenBoss.krakenBossModel = krakenBossModel;
        krakenBoss.comboModel = comboModel;
        krakenBoss.actorType = actorData.actorType;
        krakenBoss.dropCoin = true;
        krakenBoss.coinOffset = Vector3.zero;
        krakenBoss.objectPoolName = assetName;
        // The boss is initialized before any of its cannons are configured.
        krakenBoss.Init();

        CreateCannon(krakenBoss.leftCannon);
        CreateCannon(krakenBoss.middleCannon);
        CreateCannon(krakenBoss.rightCannon);

        return krakenBoss;
    }

    /// <summary>
    /// Each cannon object must carry a KrakenBossCannon component, or the next line throws. The
    /// actor type is always KrakenBossCannon. AddActor receives the current area's game object, not
    /// the boss, as the parent.
    /// </summary>
    private void CreateCannon(GameObject cannon)
    {
        var cannonBossCannon = cannon.GetComponent<KrakenBoss.KrakenBossCannon>();
        cannonBossCannon.krakenBossModel = krakenBossModel;
        cannonBossCannon.actorType = ActorType.KrakenBossCannon;
        cannonBossCannon.Init();

        var area = generateAreaModel.currentArea;
        var parent = area.gameObject;

        actorModel.AddActor(cannonBossCannon, parent);
    }

    #endregion
}
