/*
 * Carries one score event: where it happened, which actor type, the amount, and flags for enemy
 * projectiles, adding score and the multiplier.
 */
using UnityEngine;

public struct AddScore
{
	public Vector3 position ;
	public ActorType actorType;
	public bool enemyProjectile  ;
	public int amount ;
	public bool addScore ;
	public bool multiplier;

}
