/*
 * String keys for actor events that are broadcast and listened for through the Messenger. Keeping
 * them in one class lets senders and listeners share the same text. Each value equals its
 * constant's name.
 */
using UnityEngine;

public class ActorMessage
{
	public const string CREATE_ACTOR = "CREATE_ACTOR";
	public const string CREATE_ACTOR_CURRENT_AREA = "CREATE_ACTOR_CURRENT_AREA";
	public const string ADD_ACTOR = "ADD_ACTOR";
	public const string PROJECTILE_HIT = "PROJECTILE_HIT";
	public const string EXPLODING_HIT = "EXPLODING_HIT";
	public const string REMOVE_ALL_ACTORS = "REMOVE_ALL_ACTORS";
	public const string ACTOR_TYPE_DESTROYED = "ACTOR_TYPE_DESTROYED";
	public const string AREA_SKIP_REMOVE_ALL_ACTORS = "AREA_SKIP_REMOVE_ALL_ACTORS";
	public const string ACTOR_ADDED = "ACTOR_ADDED";
	public const string ACTOR_TARGETED = "ACTOR_TARGETED";
	public const string ACTOR_OBJECT_DESTROYED = "ACTOR_OBJECT_DESTROYED";
	public const string DESTROY_TARGET = "DESTROY_TARGET";
	public const string ENEMY_BLOCKED_HIT = "ENEMY_BLOCKED_HIT";
	/// <summary>
	/// Being const, these values are copied into calling code at compile time.
	/// </summary>
	public const string ENEMY_DESTROYED = "ENEMY_DESTROYED";



}
