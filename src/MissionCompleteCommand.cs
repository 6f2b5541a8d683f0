/*
 * Runs on MISSION_COMPLETE after every goal of a set is done. It records the finished set with its
 * reward in the mission model, then clears session data on the actor, combo, coin, score and
 * power-up models and the stored mission data. At the end of the frame it broadcasts
 * MISSION_DATA_SET, so SetCurrentMissionGoalsCommand loads the next set.
 */
using Command;
using IoC;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;


public class MissionCompleteCommand : ICommand
{
    [Inject]
    public MissionModel missionModel { private get; set; }

    [Inject]
    public ActorModel actorModel { private get; set; }

    [Inject]
    public ComboModel comboModel { private get; set; }

    [Inject]
    public CoinsModel coinsModel { private get; set; }

    [Inject]
    public ScoreModel scoreModel { private get; set; }

    [Inject]
    public PowerUpModel powerUpModel { private get; set; }

    [Inject]
    public IPermanentDataService permanentDataService { private get; set; }

    public void Execute()
    {
        AddCompletedMissionSet();
        ClearData();
        Coroutiner.StartCoroutine(MissionCompleteUpdateData());
    }

    private void AddCompletedMissionSet()
    {
        // MissionGoalCompleteCommand increments missionSetPosition before broadcasting
        // MISSION_COMPLETE, so the finished set is one back: position 3 means index 2.
        int missionSetPosition = missionModel.missionSetPosition - 1;
        List<MissionGoals> missionGoals = MissionData.GetMissionGoals();
        MissionGoals mgoal = missionGoals[missionSetPosition];

        MissionSetComplete ms;
        ms = new MissionSetComplete(); 
        ms.missionSetPosition = missionSetPosition;
        ms.reward = mgoal.missionReward;
        ms.rewardValue = missionModel.GetRewardValue(mgoal.missionReward);

        missionModel.AddCompletedMissionSet(ms);
    }

    private void ClearData()
    {
        actorModel.ClearSessionData();
        comboModel.ClearSessionData();
        coinsModel.ClearSessionData();
        scoreModel.ClearSessionData();
        powerUpModel.ClearSessionData();
        permanentDataService.ClearMissionData();
    }

    private IEnumerator MissionCompleteUpdateData()
    {
        yield return new WaitForEndOfFrame();
        Messenger.Broadcast("MISSION_DATA_SET");
    }
}
