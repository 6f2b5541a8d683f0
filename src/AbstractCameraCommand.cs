/*
 * Gives camera commands one helper that tweens the main camera to a target position and returns
 * the tween, so each caller chains its next step through onFinished.
 */
using UnityEngine;

/// <summary>
/// Abstract class to handle moving the cameras
/// </summary>
public class AbstractCameraCommand {
    
    /// <summary>
    /// Read when the command is constructed, so a main camera must exist by then.
    /// </summary>
    protected Transform cameraTransform = Camera.main.transform;
    
    public AbstractCameraCommand()
    {
    }

    /// <summary>
    /// Move the camera to specific location
    /// </summary>
    /// <returns>The camera.</returns>
    /// <param name="position">Vector3</param>
    /// <param name="duration">Float</param>
    protected TweenPosition MoveCamera(Vector3 position, float duration)
    {
        TweenPosition moveCamera = cameraTransform.gameObject.AddComponent<TweenPosition>();
        moveCamera.ignoreTimeScale = false;
        // The tween starts at the current local position, so the target is taken as a local
        // position too.
        moveCamera.from = cameraTransform.localPosition;
        moveCamera.to = position;
        moveCamera.method = UITweener.Method.EaseInOut;
        moveCamera.duration = duration;
        moveCamera.enabled = true;
        moveCamera.style = UITweener.Style.Once;
        AnimationCurve curveLinear = new AnimationCurve(new Keyframe(0.0f, 0.0f, 0.0f, 1.0f),
                                                        new Keyframe(1.0f, 1.0f, 1.0f, 0.0f));
        moveCamera.animationCurve = curveLinear;
        moveCamera.Reset();
        moveCamera.Play(true);
        
        return moveCamera;
    }
}
