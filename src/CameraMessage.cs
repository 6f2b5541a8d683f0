/*
 * String keys for camera events; CameraMediator broadcasts SET_CAMERA_POSITION after storing the
 * camera transform.
 */
using UnityEngine;

public class CameraMessage
{
	public const string SET_CAMERA_POSITION = "SET_CAMERA_POSITION";
	public const string BOSS_ZOOM_CAMERA = "BOSS_ZOOM_CAMERA";
	public const string BOSS_ZOOM_CAMERA_END = "BOSS_ZOOM_CAMERA_END";
	public const string WARP_ZOOM_CAMERA = "WARP_ZOOM_CAMERA";
	public const string INTRO_ZOOM_CAMERA = "INTRO_ZOOM_CAMERA";
}
