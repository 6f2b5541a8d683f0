/*
 * Loads the quest set prefab from Resources and instantiates it, but only while MissionData holds
 * no goals yet.
 */
using Command;
using UnityEngine;



public class AddMissionDataCommand : ICommand
{
    const string RESOURCE = "Prefabs/QuestSets/QuestSetMissions";

    public void Execute()
    {
        if (MissionData.GetMissionGoals() == null)
        {

            GameObject MissionMediatorResource = Resources.Load(RESOURCE) as GameObject;
            GameObject.Instantiate(MissionMediatorResource);       
        }  
    }
}
