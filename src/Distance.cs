/*
 * Checks whether two points are strictly closer than a distance, comparing squared lengths so no
 * square root is needed.
 */
using UnityEngine;

public class Distance
{
	public Distance()
	{
	}

	public static bool IsWithinDistance(Vector3 startPosition, Vector3 endPosition, float distance)
	{
		Vector3 vectorPositionDelta = startPosition - endPosition;
		float distanceToTile = vectorPositionDelta.sqrMagnitude;
		if (distanceToTile < distance * distance)
		{
			return true;
		}
		return false;
	}
}
