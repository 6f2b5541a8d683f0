/*
 * Plays a timed intro zoom: after half a second the camera tweens closer, holds for one second,
 * tweens back to the stored camera position and then broadcasts RESUME_GAME. Each stage starts
 * from the previous tween's onFinished callback.
 */
using UnityEngine;
using System.Collections;

public class IntroZoomCameraCommand : AbstractCameraCommand, Command.ICommand {
	
	[IoC.Inject]
	public CameraModel model{private get; set;}

	private const float Y_ZOOM = 12.49353f;
	private const float Z_ZOOM = 7.24803f;
	
	private const float Y_ZOOM_IPAD = 12.49353f;
	private const float Z_ZOOM_IPAD = 8.74803f;
	
	public void Execute ()
	{
		Coroutiner.StartCoroutine(Zoom());
	}
	
	private IEnumerator Zoom()
	{
		yield return new WaitForSeconds(.5f);
		
		ZoomCamera();
	}
	
	private void ZoomCamera()
	{
		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CameraZoomIn);
		
		bool ipad = (model.cameraType == CameraType.iPad);
		float position_y = ipad? Y_ZOOM_IPAD : Y_ZOOM;
		
		float position_z = model.cameraPosition.z;
		// Height is absolute, while depth is an offset from the stored position. For example, a
		// stored z of -10 gives a z of -2.75197 when not on iPad.
		position_z += (ipad) ? Z_ZOOM_IPAD : Z_ZOOM;
		
		Vector3 zoomPosition = new Vector3(model.cameraPosition.x, position_y, position_z);
		
		
		MoveCamera(zoomPosition, .5f).onFinished = new UITweener.OnFinished(ZoomFinished);
	}
	
	private void ZoomFinished(UITweener tween)
	{
		Coroutiner.StartCoroutine(ZoomOut());
	}
	
	private IEnumerator ZoomOut()
	{
		yield return new WaitForSeconds(1.0f);
		
		MoveCamera(model.cameraPosition, .5f).onFinished = new UITweener.OnFinished(ResumeGame);
	}
	
	private void ResumeGame(UITweener tween)
	{
		Messenger.Broadcast("RESUME_GAME");
	}
}
