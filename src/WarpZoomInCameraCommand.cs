/*
 * Zooms the camera in for a warp with a half-second tween, then broadcasts SWAP_GROUND_TEMPLATES.
 * WarpZoomOutCameraCommand later returns the camera to the stored position.
 */
using UnityEngine;

public class WarpZoomInCameraCommand : AbstractCameraCommand, Command.ICommand {

	[IoC.Inject]
	public CameraModel model{private get; set;}
	
	private const float Y_ZOOM = 2.187038f;
	private const float Z_ZOOM = 15.85772f;
	
	private const float Y_ZOOM_IPAD = 2.35856f;
	private const float Z_ZOOM_IPAD = 17.2355f;

	public void Execute ()
	{
		ZoomCamera();
	}
	
	private void ZoomCamera()
	{
		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CameraZoomIn);
		
		bool ipad = (model.cameraType == CameraType.iPad);
		
		float position_y = ipad? Y_ZOOM_IPAD : Y_ZOOM;

		float position_z = model.cameraPosition.z;
		// As in the intro zoom, height is absolute and depth is added to the stored z, with larger
		// values on iPad.
		position_z += (ipad) ? Z_ZOOM_IPAD : Z_ZOOM;
		
		Vector3 zoomInPosition = new Vector3(model.cameraPosition.x, position_y, position_z);
		
		MoveCamera(zoomInPosition, .5f).onFinished = new UITweener.OnFinished(ZoomOut);
	}
	
	private void ZoomOut(UITweener tween)
	{
		Messenger.Broadcast("SWAP_GROUND_TEMPLATES");
	}
}
