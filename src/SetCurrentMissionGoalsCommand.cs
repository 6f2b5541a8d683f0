/*
 * Handles MISSION_DATA_SET by passing the goal set at missionSetPosition to the mission goal
 * factory. Past the last set, as at position 10 with 10 sets, nothing is passed.
 */
using Command;
using IoC;
using UnityEngine;


public class SetCurrentMissionGoalsCommand : ICommand
{
    [Inject]
    public MissionModel model { private get; set; }

    [Inject]
    public MissionGoalCommandFactory missionGoalCommandFactory{ private get; set; }

    public void Execute()
    {
        SetCurrentMissionGoal();
    }

    private void SetCurrentMissionGoal()
    {
        int count = MissionData.GetMissionGoals().Count;
        if (model.missionSetPosition < count)
        {        
            MissionGoals missionGoal = MissionData.GetMissionGoals()[model.missionSetPosition];
            missionGoalCommandFactory.SetCurrentMissionGoals(missionGoal);
        }
    }
}
