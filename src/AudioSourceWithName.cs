/*
 * Pairs a Unity AudioSource with a string name; a default instance holds null in both fields.
 */
using UnityEngine;

public struct AudioSourceWithName {
	public AudioSource audioSource;
	public string name;
	
	
}
