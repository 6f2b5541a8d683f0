/*
 * Fetches a pooled "Exit" object, positions it locally under the ActorData parent, tags it with
 * the actor type and pool name, then calls Init.
 */
using UnityEngine;
using IoC;

public class ActorExitFactory : IActorFactory 
{
	public ActorExitFactory()
	{
	}


	public IActor Create (ActorData actorData)
	{
		GameObject exit = ObjectPoolModel.instance.GetObjectForType("Exit", false);
		exit.transform.parent = actorData.parent;
		exit.transform.localPosition = actorData.position;

		ActorExit actorExit = exit.GetComponent<ActorExit>();
		actorExit.actorType = actorData.actorType;

		actorExit.objectPoolName = "Exit";
		actorExit.Init ();

		return actorExit;
	}
}
