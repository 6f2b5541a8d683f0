/*
 * A pool setup entry: a prefab, a name and a count.
 */
using UnityEngine;

public struct ObjectPoolEntry
{
	public GameObject Prefab;
	
	public string name;
	
	public int Count;
}
