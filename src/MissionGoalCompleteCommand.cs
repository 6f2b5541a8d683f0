/*
 * Marks a goal slot complete only once and logs it at the end of the frame. When slots 0, 1 and 2
 * are all complete, it advances missionSetPosition, resets the three flags and broadcasts
 * MISSION_COMPLETE and SET_USER_ACCOUNT_DATA.
 */
using Command;
using IoC;
using System.Collections;
using UnityEngine;

public class MissionGoalCompleteCommand : ICommand
{
    [Inject]
    public MissionModel model { private get; set; }

    [Inject]
    public ScoreModel scoreModel { private get; set; }

    [Inject]
    public IAnalytics analytics { private get; set; }

    public int goal { private get; set; }
    
    public void Execute()
    {
        // Goal commands raise completion on every check, so repeats for a goal that is already
        // marked are ignored here.
        if (!model.GetMissionGoalComplete(goal))
        {
            model.SetMissionGoalComplete(goal, true);
            Coroutiner.StartCoroutine(WaitUntilEndOfFrame());
        }
    }

    private IEnumerator WaitUntilEndOfFrame()
    {
        yield return new WaitForEndOfFrame();
        analytics.LogEventWihParams("MISSION_GOAL_COMPLETE", new string[] { goal.ToString() });

        if (model.GetMissionGoalComplete(0) && model.GetMissionGoalComplete(1) && model.GetMissionGoalComplete(2))
        {
            // When several goals finish in one frame, each starts its own coroutine; the first to
            // see all three advances and resets the flags, so the later ones find them false.
            model.missionSetPosition++;
            model.SetMissionGoalComplete(0, false); //for teh next mission
            model.SetMissionGoalComplete(1, false);
            model.SetMissionGoalComplete(2, false);
           
            Messenger.Broadcast("MISSION_COMPLETE");
            Messenger.Broadcast("SET_USER_ACCOUNT_DATA");
            analytics.LogEventWihParams("MISSION_SET_COMPLETE", new string[] { model.missionSetPosition.ToString() });
        }

    }
}
