/*
 * Receives a tick carrying a float delta each time it is driven.
 */
using UnityEngine;

public interface ITickable {
	void Tick (float delta);	
}
