/*
 * A throw request: the ActorTargeted target and the projectile type.
 */
using UnityEngine;

public struct PlayerProjectileThrown
{
	public ActorTargeted actorTargeted;
	public PlayerProjectileType projectileType;
}
