/*
 * Broadcasts its Inspector mission set list as ADD_MISSION_DATA, then removes this component.
 */
using UnityEngine;

public class MissionMediator : MonoBehaviour 
{
	public MissionSetList missionMediatorData;

	public void Start ()
	{
		Messenger.Broadcast("ADD_MISSION_DATA", missionMediatorData);
		Destroy(this);
	}

}
