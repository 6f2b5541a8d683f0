using IoC;
using UnityEngine;

/// <summary>
/// Shared set-up of the actor factories: the actor is taken from its pool and placed where its data
/// says, with its type, the pool it goes back to and the power-ups it answers to.
/// </summary>
public abstract class AbstractActorFactory
{
	[Inject]
	public PowerUpModel powerUpModel { private get; set; }

	protected T Take<T>(ActorData actorData, string objectPoolName) where T : ActorBase
	{
		GameObject actorObject = ObjectPoolModel.instance.GetObjectForType(objectPoolName, false);
		actorObject.transform.parent = actorData.parent;
		actorObject.transform.localPosition = actorData.position;
		T actor = actorObject.GetComponent<T>();
		actor.actorType = actorData.actorType;
		actor.objectPoolName = objectPoolName;
		actor.powerUpModel = powerUpModel;
		return actor;
	}

	/// <summary>
	/// An enemy drops a coin, and takes hitsNeeded hits.
	/// </summary>
	protected IActor Enemy(ActorData actorData, string objectPoolName, int hitsNeeded = 1)
	{
		ActorBase enemy = Take<ActorBase>(actorData, objectPoolName);
		enemy.dropCoin = true;
		enemy.hitsNeeded = hitsNeeded;
		return Init(enemy);
	}

	protected IActor Init(ActorBase actor)
	{
		actor.Init();
		return actor;
	}
}
