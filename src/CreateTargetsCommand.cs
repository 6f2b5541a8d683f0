/*
 * Places a target marker over a touched object. It takes a sprite from the object pool, parents it
 * to the pop-up panel, sizes it, positions it above the object in screen terms, and records the
 * pairing in the target model. The caller sets touchedTarget, targetType and targetFromObjectPool
 * before each Execute, and a targeting sound is broadcast at the end.
 */
using UnityEngine;
using Command;
using IoC;


public class CreateTargetsCommand : ICommand 
{
	#region Injection
	
	[Inject]
	public TargetModel model{ private get; set; }

	[Inject]
	public AtlasModel atlasModel{ private get; set; }

	[Inject]
	public ScreenModel screenModel{ private get; set; }

	#endregion
	
	#region Properties
	
	public GameObject touchedTarget{ private get; set; }
	
	public TargetType targetType{ private get; set; }

    public string targetFromObjectPool{ private get; set; }
	
	#endregion

	#region Implement ICommand

	public void Execute ()
	{
		GameObject target = GetTarget();
		SetTargetSprite(target);
		PositionTarget(target);
		AddTargetToModel(target);
		
		Messenger.Broadcast<AudioType>(MessageName.PLAY_AUDIO, AudioType.ActorTargeted);
	}

	#endregion

	#region Private Methods
	
	private GameObject GetTarget()
	{
        GameObject target = ObjectPoolModel.instance.GetObjectForType(targetFromObjectPool, false);
		
		target.transform.parent = screenModel.popUpPanel.transform;
        target.layer = 13;
		
		return target;
	}
	
	private void SetTargetSprite(GameObject target)
	{
		UISprite targetSprite = target.GetComponent<UISprite>();
		targetSprite.MakePixelPerfect();
		// Scales the pixel-perfect size down by the atlas pixel size; with a pixel size of 2, a
		// 64-unit sprite ends at 32.
		targetSprite.transform.localScale /= atlasModel.GetPixelSize();
	}
	
	private void PositionTarget(GameObject target) 
	{
		Vector3 targetedObjectPosition = touchedTarget.transform.position;
		// The marker sits model.targetY world units above the touched object.
		Vector3 worldPosition = new Vector3(targetedObjectPosition.x, targetedObjectPosition.y + model.targetY, targetedObjectPosition.z);
        Vector3 viewportPosition = Camera.main.WorldToScreenPoint(worldPosition);

        // Screen points count y up from the bottom. Subtracting Screen.height makes y relative to
        // the top, so on a 1080-high screen a point at y 1000 becomes -80.
        float yPosition = -Screen.height + viewportPosition.y;
        float xPosition = viewportPosition.x;
	    target.transform.localPosition = new Vector3(xPosition, yPosition, 0);
	}
	
	private void AddTargetToModel(GameObject target)
	{
		TargetData targetData = new TargetData();
		targetData.objectToTarget = touchedTarget;
		targetData.targetSprite = target;
		targetData.type = targetType;
		model.AddTarget(targetData);
	}
	
	#endregion
}
