/*
 * Pairs an effect GameObject with a string name.
 */
using UnityEngine;

public struct Effect {
	public GameObject effectObj;
	public string name;
}
