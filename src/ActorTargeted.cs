using UnityEngine;

/// <summary>
/// The actor a touch has targeted, sent with ACTOR_TARGETED.
/// </summary>
public class ActorTargeted
{
	public GameObject actor;
}
