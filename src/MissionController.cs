/*
 * Sets up the mission system when OnInject runs. Touches, new areas, screen changes, mystery box
 * events, purchases and destroyed actors all trigger CheckMissionGoalProgressCommand. Goal
 * commands answer with MISSION_GOAL_DATA and MISSION_GOAL_COMPLETE, which are routed to
 * CurrentMissionDataCommand and MissionGoalCompleteCommand, and a finished set leads through
 * MISSION_COMPLETE back to MISSION_DATA_SET. Commands that need arguments are kept in fields and
 * fed by small handler methods, since Execute takes none.
 */
using Command;
using IoC;
using System.Collections;
using UnityEngine;


public class MissionController : IInitialize
{
    ICommand setCurrentMissionGoalCommand;

    ICommand checkMissionGoalProgressCommand;

    ICommand missionCompleteCommand;

    CurrentMissionDataCommand currentMissionDataCommand;

    MissionGoalCompleteCommand missionGoalCompleteCommand;

    SetMissionDataCommand setMissionDataCommand;



    [Inject]
    public ICommandFactory commandFactory { private get; set; }

    public void OnInject()
    {
        BuildCommands();
    }

    private void BuildCommands()
    {
        setCurrentMissionGoalCommand = commandFactory.Build<SetCurrentMissionGoalsCommand>();
        Messenger.AddListener("MISSION_DATA_SET", setCurrentMissionGoalCommand.Execute);

        checkMissionGoalProgressCommand = commandFactory.Build<CheckMissionGoalProgressCommand>();
        Messenger.AddListener("TOUCH_ENDED", checkMissionGoalProgressCommand.Execute);
        Messenger.AddListener("DRAW_NEW_AREA", checkMissionGoalProgressCommand.Execute);
        Messenger.AddListener("CHANGE_SCREEN", checkMissionGoalProgressCommand.Execute);
        Messenger.AddListener("CLOSE_MYSTERY_BOX_SCREEN", checkMissionGoalProgressCommand.Execute);
        Messenger.AddListener("AWARD_MYSTERY_BOX_PRIZE", checkMissionGoalProgressCommand.Execute);
        Messenger.AddListener<string>("EXTERNAL_ITEM_PURCHASED", CheckMissionGoalProgress);
        Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", CheckMissionGoalProgress);

        currentMissionDataCommand = commandFactory.Build<CurrentMissionDataCommand>();
        Messenger.AddListener<int, int>("MISSION_GOAL_DATA", MissionGoalData);

        missionGoalCompleteCommand = commandFactory.Build<MissionGoalCompleteCommand>();
        Messenger.AddListener<int>("MISSION_GOAL_COMPLETE", MissionGoalComplete);

        missionCompleteCommand = commandFactory.Build<MissionCompleteCommand>();
        Messenger.AddListener("MISSION_COMPLETE", missionCompleteCommand.Execute);

        Messenger.AddListener<InternalPaymentDetails>("MISSION_SKIP", MissionSkip);

        //is there data
       if (MissionData.GetMissionGoals() != null)
        {
            // Goal data already exists, so the current set is loaded at once through the
            // MISSION_DATA_SET listener registered above.
            Messenger.Broadcast("MISSION_DATA_SET");
        }
        else
        {
            // Without data, the command waits for ADD_MISSION_DATA, which fills MissionData and
            // then broadcasts MISSION_DATA_SET.
            setMissionDataCommand = commandFactory.Build<SetMissionDataCommand>();
            Messenger.AddListener<MissionSetList>("ADD_MISSION_DATA", AddMisisonData);
        }

        Command.ICommand addMissionDataCommand = commandFactory.Build<AddMissionDataCommand>();
        // Runs after the listeners are in place; it instantiates the quest set prefab only when
        // MissionData still has no goals.
        addMissionDataCommand.Execute();

    }

    private void CheckMissionGoalProgress(string id)
    {
        checkMissionGoalProgressCommand.Execute();
    }

    private void CheckMissionGoalProgress(ActorType actorType)
    {
        checkMissionGoalProgressCommand.Execute();
    }

    private void MissionGoalData(int goal, int score)
    {
        // The shared command instance gets both values just before each run.
        currentMissionDataCommand.goal = goal;
        currentMissionDataCommand.score = score;
        currentMissionDataCommand.Execute();
    }

    private void AddMisisonData(MissionSetList missionMediatorData)
    {
        setMissionDataCommand.missionGoalsList = missionMediatorData.missionGoals;
        setMissionDataCommand.Execute();    
    }

    private void MissionGoalComplete(int goal)
    {
        missionGoalCompleteCommand.goal = goal;
        missionGoalCompleteCommand.Execute();
    }

    private void MissionSkip(InternalPaymentDetails payment)
    {
        // payment.data must hold a boxed int goal index, or the unboxing cast throws
        // InvalidCastException.
        int goal = (int)payment.data;
        Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
        Coroutiner.StartCoroutine(CheckLevelUp());
    }

    private IEnumerator CheckLevelUp()
    {
        // The delay moves the level-up check to a later frame than the end-of-frame step of
        // MissionGoalCompleteCommand. That step, and any MISSION_COMPLETE it raises, therefore run
        // before CHECK_LEVEL_UP_REWARD reads the completed sets.
        yield return new WaitForSeconds(0.1f);
        Messenger.Broadcast("CHECK_LEVEL_UP_REWARD");
    }
}
