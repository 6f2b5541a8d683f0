/*
 * Runs the mission goal factory's progress check unless the tutorial is playing. The check is
 * delayed by one frame with yield return null, so it runs after this frame's other handlers of the
 * triggering message.
 */
using Command;
using IoC;
using System.Collections;
using UnityEngine;

public class CheckMissionGoalProgressCommand : ICommand
{
    [Inject]
    public MissionGoalCommandFactory missionGoalCommandFactory { private get; set; } 

    [Inject]
    public TutorialModel tutorialModel { private get; set; }

    public void Execute()
    {
        if (!tutorialModel.playTutorial)
        {
            Coroutiner.StartCoroutine(Check());
        }
    }

    public IEnumerator Check()
    {
        yield return null;
        missionGoalCommandFactory.CheckMissionGoalProgress();
    }
}
