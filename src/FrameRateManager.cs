using UnityEngine;

/// <summary>
/// The frame rate the device runs the game at, the same 60 fps the other roots ask for.
/// </summary>
public static class FrameRateManager
{
	public static void SetDeviceFrameRate()
	{
		Application.targetFrameRate = 60;
	}
}
