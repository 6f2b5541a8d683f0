/*
 * Chooses the camera position and type from the screen aspect ratio and applies the position to
 * the main camera, the line manager camera and the model.
 */
using System;
using UnityEngine;

public class DefaultCameraPositionCommand : Command.ICommand {
	
	[IoC.Inject]
	public CameraModel model{private get; set;}
	
	public void Execute ()
	{
		SetCameraPosition();
	}
	
	private void SetCameraPosition()
	{	
		double screenAspectRatio = Screen.width / (double)Screen.height;
		// Rounds to one decimal: 1136/640 = 1.775 becomes 1.8, 960/640 gives 1.5, and 1024/768
		// becomes 1.3. Below 1.3, the iPhone5 position is kept and cameraType is left unchanged.
		double roundedAspectRatio = Math.Round(screenAspectRatio, 1, MidpointRounding.AwayFromZero);
		
		Vector3 position = model.iPhone5CameraPosition;
		
		if(roundedAspectRatio >= 1.7) {
			position = model.iPhone5CameraPosition;
			model.cameraType = CameraType.iPhone5;
			Debug.Log("iphone 5");
		} else if(roundedAspectRatio >= 1.5) {
			position = model.iPhone4CameraPosition;
			model.cameraType = CameraType.iPhone4;
			Debug.Log("iphone 4");
		} else if(roundedAspectRatio >= 1.3) {
			position = model.iPadCameraPosition;
			model.cameraType = CameraType.iPad;
			Debug.Log("ipad camera position");
		}
		
		Camera.main.gameObject.transform.position = position;
		model.lineManagerCamera.position = position;
		model.cameraPosition = position;
	}
}
