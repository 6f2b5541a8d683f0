/*
 * Serializable spawn record for one actor; position and parent are properties, so Unity does not
 * serialize them.
 */
using UnityEngine;

[System.Serializable]
public class ActorData
{
	public ActorType actorType;
	
	public EnemyProjectileType projectile;
	
	public GameObject actorItem;

	public Vector3 position{get;set;}
	
	public Transform parent{get;set;}
	
	public BombData bombData;
}
