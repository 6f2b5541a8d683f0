using UnityEngine;

/// <summary>
/// The game camera's resting position for the device's screen shape, and the line manager camera
/// that follows it.
/// </summary>
public class CameraModel
{
	public Vector3 iPhone5CameraPosition = new Vector3(0f, 10f, 0f);

	public Vector3 iPhone4CameraPosition = new Vector3(0f, 10.5f, -0.5f);

	public Vector3 iPadCameraPosition = new Vector3(0f, 11.5f, -1f);

	/// <summary>
	/// Where the camera rests in the current area; moves and zooms start from and return to it.
	/// </summary>
	public Vector3 cameraPosition;

	public CameraType cameraType;

	public Transform lineManagerCamera;
}
