/*
 * Serializable bomb movement settings: start, end and orbit transforms, orbit radius, direction
 * flag and rotation.
 */
using UnityEngine;

[System.Serializable]
public class BombData
{
	public Transform startTransform;
	
	public Transform endTransform;
	
	public Transform orbitTransform;
	
	public float radius;
	
	public bool clockwise;
	
	public BombRotation rotation;
}
