using UnityEngine;

/// <summary>
/// Handle the camera moving right.
/// </summary>
public class CameraMoveCommand : AbstractCameraCommand, Command.ICommand {
	private const int MOVE_CAMERA = 11;
    private const float Z_ZOOM = 2.7f;
	/// <summary>
	/// This is kept between steps so the second zoomed move uses the height computed in the first.
	/// </summary>
	private float zoomedYpos;
    
	public CameraMoveCommand() {}
	
	/// <summary>
	/// Gets or sets the model.
	/// </summary>
	/// <value>The model.</value>
	[IoC.Inject]
	public CameraModel model { private get; set; }
	
	/// <summary>
	/// Executes this instance.
	/// </summary>
	public void Execute()
	{
		ZoomCamera();
	}
	
	/// <summary>
	/// Zooms the camera in.
	/// </summary>
	private void ZoomCamera()
	{
        // Worked example: a stored position of (0, 10, 0) gives a first zoom target of (0, 7.45,
        // 2.7).
        zoomedYpos = model.cameraPosition.y - 2.55f;
        
        float zPos = model.cameraPosition.z + Z_ZOOM;
        
        Vector3 cameraPos = new Vector3(model.cameraPosition.x, zoomedYpos, zPos);

        MoveCamera(cameraPos, 1.0f).onFinished = SetAndMoveCamera;
	}
	
	private void SetAndMoveCamera(UITweener tween)
	{
        var xPos = model.cameraPosition.x;
        var yPos = model.cameraPosition.y;
        var zPos = model.cameraPosition.z;
        
        // The stored position moves 11 units along z, so each call advances one area. With the
        // example, it becomes (0, 10, 11) and the camera travels to (0, 7.45, 13.7).
        zPos += MOVE_CAMERA;
        
        model.cameraPosition = new Vector3(xPos, yPos, zPos);
        
        var cameraZoomInZpos = zPos + Z_ZOOM;

        Vector3 cameraPosZoom = new Vector3(xPos, zoomedYpos, cameraZoomInZpos);

        MoveCamera(cameraPosZoom, 1.0f).onFinished = ZoomOut;
	}
	
	/// <summary>
	/// Zooms the out.
	/// </summary>
	/// <returns>The out.</returns>
	/// <param name="tween">Tween.</param>
	private void ZoomOut(UITweener tween)
	{
        MoveCamera(model.cameraPosition, 1.0f).onFinished = EndZoomOut;
        // The line manager camera jumps straight to the new position while the main camera is
        // still tweening out.
        model.lineManagerCamera.transform.position = model.cameraPosition;
	}
	
	/// <summary>
	/// Ends the zoom out.
	/// </summary>
	/// <param name="tween">Tween.</param>
	private void EndZoomOut(UITweener tween)
	{
		// Area end is signalled before the completion check, so listeners see movement ended
		// first.
		Messenger.Broadcast("END_AREA_MOVEMENT");
		Messenger.Broadcast("CHECK_IF_AREA_COMPLETE");
	}
}
