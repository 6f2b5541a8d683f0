/*
 * A request for an effect: its type, a position, a rotation given as a Vector3, and the transform
 * to parent it under.
 */
using UnityEngine;

public struct EffectDetails
{
	public EffectType effectType;
	public Vector3 position;
	public Vector3 rotation;
	public Transform parent;
}
