/*
 * Stores the latest score for a goal slot in the mission model, then announces that slot with
 * MISSION_GOAL_DATA_HAS_BEEN_SET; MissionController sets goal and score before each run.
 */
using Command;
using IoC;
using UnityEngine;

public class CurrentMissionDataCommand : ICommand
{
    [Inject]
    public MissionModel model { private get; set; }

    public int goal { private get; set; }

    public int score { private get; set; }


    public void Execute()
    {
        model.SetCurrentMissionData(goal, score);
        Messenger.Broadcast<int>("MISSION_GOAL_DATA_HAS_BEEN_SET", goal);
    }
}
