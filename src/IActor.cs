/*
 * The contract every actor meets. It exposes the actor's GameObject, its type and a set of state
 * flags, such as whether it is touched, can fire or drops a coin. It also declares methods for
 * being touched at a hit point, being hit by a projectile, scoring and being destroyed.
 */
using UnityEngine;

public interface IActor {
	ActorType actorType { get;set;}
	GameObject GameObject { get;}	
	bool dropCoin {get;set;}
	bool touched {get;set;}
	bool canFire {get;set;}
	bool trapdoor {get;set;}
	bool destroy {get;set;}
	bool addScore  { get; set;}
	bool playDestroyEffect { get; set;}
	bool destroyOnAreaComplete { get; set;}
	
	void Enable ();
	void Touched (Vector3 hitPoint);
	void ProjectileHit ();
	void DestroyActor ();
	void PlayerDestroyedActor ();
	void HitAndScore();
}
