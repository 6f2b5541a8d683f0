using UnityEngine;

/// <summary>
/// A unity component that acts as the binding variables for an actor level in Unity.
/// </summary>
public class ActorGeneratorMediator : MonoBehaviour 
{
	/// <summary>
	/// The configuation data of the actor's level in Unity. Use this to define specific
	/// levels of the actors. 
	/// </summary>
	public ActorLevelData actorLevelData;

	/// <summary>
	/// Stores the actor level data with this object's position and then destroys this object.
	/// </summary>
	public void Start ()
	{
		actorLevelData.parent = transform.parent;
		// Every actor in every stepper entry takes this placeholder's local position, so the
		// stored actors spawn where the placeholder sat.
		for(int i = 0; i < actorLevelData.areaDataChangedByAreaStepper.Count; i++){
			foreach(ActorData actorData in actorLevelData.areaDataChangedByAreaStepper[i].actorDataList){
				actorData.position = transform.localPosition;
			}
		}
		Messenger.Broadcast(AreaMessage.STORE_AREA_ACTOR, actorLevelData);
		// This destroys the whole placeholder object, so the data has to be broadcast before this
		// line.
		Destroy(this.gameObject);
	}
}
