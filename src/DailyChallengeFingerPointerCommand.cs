/*
 * After area movement ends in a daily challenge area, broadcasts a finger pointer swipe from (-3,
 * 0, -2) to the origin with a float argument of 1.
 */
using UnityEngine;

public class DailyChallengeFingerPointerCommand : Command.ICommand {

	[IoC.Inject]
	public DailyRewardModel dailyRewardModel{private get; set;}
	
	[IoC.Inject]
	public AreaModel areaModel{private get; set;}
	
	public void Execute()
	{
		if(areaModel.dailyChallengeArea)
		{
			Vector3 startSwipe = new Vector3(-3, 0, -2);
			Vector3 endSwipe = Vector3.zero;
			Vector3[] swipe = new Vector3[]{startSwipe, endSwipe};
			
			Messenger.Broadcast<Vector3[], float>("FINGER_POINTER_SWIPE", swipe, 1f);
		}
	}
}
