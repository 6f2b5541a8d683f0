/*
 * Copies the goal list that MissionController assigns to missionGoalsList into MissionData and
 * flags the change as START_UP_ADD_DATA. It then broadcasts MISSION_DATA_SET so the current goals
 * load.
 */
using Command;
using IoC;
using System.Collections.Generic;
using UnityEngine;

public class SetMissionDataCommand : ICommand
{
    [Inject]
    public MissionModel missionModel
    {
        private get;
        set;
    }

    public List<MissionGoals> missionGoalsList;

    public void Execute()
    {
        missionModel.missionDataChange = MissionDataChange.START_UP_ADD_DATA;
        MissionData.SetMissionData(missionGoalsList);
        Messenger.Broadcast("MISSION_DATA_SET");
    }
}
