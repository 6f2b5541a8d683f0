/*
 * Tweens the camera back to the stored position over half a second with the zoom audio cue, then
 * broadcasts FINISH_WARP_AREA.
 */
using UnityEngine;

public class WarpZoomOutCameraCommand : AbstractCameraCommand, Command.ICommand {
	
	[IoC.Inject]
	public CameraModel model{private get; set;}
	
	public void Execute ()
	{
		ZoomOut();
	}
	
	private void ZoomOut()
	{
		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.CameraZoomIn);
		
		MoveCamera(model.cameraPosition, .5f).onFinished = new UITweener.OnFinished(EndZoomOut);
	}
	
	private void EndZoomOut(UITweener tween)
	{
		Messenger.Broadcast("FINISH_WARP_AREA");
	}
}
