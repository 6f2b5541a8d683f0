/*
 * Creates a power-up actor of a given type, either with or without a given position.
 */
using UnityEngine;

public interface IPowerUpFactory {
	IActor Create (InGamePowerUpType type);
	IActor Create (InGamePowerUpType type, Vector3 position);
}
