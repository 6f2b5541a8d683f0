/*
 * Spawns a pooled EnemyMineCart under actorData.parent at its local position. It gives the cart
 * the Banana projectile type, the requested actor type, a start point and an end point from the
 * bomb data transforms, and the difficulty model, then runs Init.
 */
using UnityEngine;

public class EnemyMineCartFactory : IActorFactory
{
    [IoC.Inject]
    public DifficultyModel difficultyModel { private get; set; }

    #region IActorFactory implementation

    public IActor Create(ActorData actorData)
    {
        var assetName = "EnemyMineCart";
        var mineCartObject = ObjectPoolModel.instance.GetObjectForType(assetName, false);
        mineCartObject.transform.parent = actorData.parent;
        mineCartObject.transform.localPosition = actorData.position;
        var enemyMineCart = mineCartObject.GetComponent<EnemyMineCart>();
        enemyMineCart.enemyProjectileType = EnemyProjectileType.Banana;
        enemyMineCart.actorType = actorData.actorType;
        // actorData.bombData and both of its transforms must be set, or these lines throw. Their
        // local positions are copied, so the points are relative to each transform's own parent.
        enemyMineCart.startPosition = actorData.bombData.startTransform.localPosition;
        enemyMineCart.endPosition = actorData.bombData.endTransform.localPosition;
        enemyMineCart.difficultyModel = difficultyModel;
        enemyMineCart.objectPoolName= assetName;
        enemyMineCart.Init();
        return enemyMineCart;
    }

    #endregion
}
