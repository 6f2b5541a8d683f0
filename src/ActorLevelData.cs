/*
 * Serializable per-level actor setup: a list of area actor sets, where the active set changes
 * every elementAreaStepper areas, plus a runtime-only parent property.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class ActorLevelData
{
	[CommentInt("This value represents how often we change the enemy type based on the List below. " +
		"If the value is 7 then we will change the enemy type every 7 areas.")]
	public int elementAreaStepper = 1;
	
	public List<AreaListData> areaDataChangedByAreaStepper;
	
	public Transform parent{get;set;}

}
