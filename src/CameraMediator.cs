/*
 * Hands the Inspector's line manager camera to the injected CameraModel, requests camera
 * positioning, then removes this component.
 */
using UnityEngine;

public class CameraMediator : MonoBehaviour {
	
	public Transform lineManagerCamera;

	[IoC.Inject]
	public CameraModel model { private get; set;}

	public void Start()
	{
		MonoInjection.Inject(this);
		model.lineManagerCamera = lineManagerCamera;
		Messenger.Broadcast(CameraMessage.SET_CAMERA_POSITION);		
		Destroy(this);
	}
}
