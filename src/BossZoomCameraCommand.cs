using System.Collections;
using Event = UIEventListener;
using UnityEngine;

/// <summary>
/// Zoom the camera in for a boss and then back again.
/// </summary>
public class BossZoomCameraCommand : AbstractCameraCommand, Command.ICommand {
    private const float Y_ZOOM = 11.83872f;
    private const float Y_ZOOM_IPAD = 13.65413f;
    private const float Z_ZOOM = 9.986f;
        
    public BossZoomCameraCommand() 
    {}
    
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
        // The zoom height is a fixed value for each camera type, not relative to the stored
        // position.
        float yPos = model.cameraType == CameraType.iPad ? Y_ZOOM_IPAD : Y_ZOOM;
        float zPos = model.cameraPosition.z + Z_ZOOM;
        
        Vector3 cameraPos = new Vector3(model.cameraPosition.x, yPos, zPos);
        
        Messenger.Broadcast("PLAY_AUDIO", AudioType.CameraZoomIn);
        
        // The sequence is zoom in for 0.5 s, show the banner, hold for 2 s, zoom back for 0.5 s,
        // then signal the end.
        MoveCamera(cameraPos, 0.5f).onFinished = ZoomOut;
    }
    
    /// <summary>
    /// Zooms out after 2 seconds
    /// </summary>
    /// <param name="tween">Tween.</param>
    private void ZoomOut(UITweener tween)
    {
        Messenger.Broadcast("DISPLAY_BOSS_INTRO_BANNER");
        Coroutiner.StartCoroutine(ZoomOut());
    }
    
    /// <summary>
    /// Zooms out after 2 seconds
    /// </summary>
    /// <returns>The out.</returns>
    private IEnumerator ZoomOut()
    {
        yield return new WaitForSeconds(2.0f);
        
        Messenger.Broadcast("PLAY_AUDIO", AudioType.CameraZoomOut);

        // The camera returns to the stored model position, not to where it was when the zoom
        // began.
        MoveCamera(model.cameraPosition, 0.5f).onFinished = EndZoomOut;
    }
    
    /// <summary>
    /// Ends the zoom out.
    /// </summary>
    /// <param name="tween">Tween.</param>
    private void EndZoomOut(UITweener tween)
    {
        Messenger.Broadcast("BOSS_ZOOM_CAMERA_END");
    }
}
