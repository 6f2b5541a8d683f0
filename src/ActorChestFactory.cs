/*
 * Turns an ActorData into a treasure chest taken from the object pool, placed under the data's
 * parent and given the injected player model and coin-drop settings.
 */
using UnityEngine;
using IoC;

public class ActorChestFactory : IActorFactory
{
	public ActorChestFactory()
	{
	}

	[Inject]
    public PlayerModel playerModel { private get; set; }

	public IActor Create (ActorData actorData)
	{
		GameObject enemy = ObjectPoolModel.instance.GetObjectForType("TreasureChest", false);
		enemy.transform.parent = actorData.parent;
		enemy.transform.localPosition = actorData.position;
		ActorChest actorChest = enemy.GetComponent<ActorChest>();
        actorChest.playerModel = playerModel;
		actorChest.actorType = actorData.actorType;
		actorChest.dropCoin = true;
		actorChest.coinOffset = Vector3.zero;

		// Set to the same pool name used in the fetch above, and set before Init runs.
		actorChest.objectPoolName = "TreasureChest";
		actorChest.Init ();

		return actorChest;
	}
}
