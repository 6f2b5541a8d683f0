/*
 * Turns a set of three mission goals into commands and re-runs them on demand.
 * SetCurrentMissionGoals builds one command for each slot 0, 1 and 2, sets its amount and slot and
 * executes it once. It then marks the mission data as added in the mission model.
 * CheckMissionGoalProgress re-executes each stored command whose goal is not yet complete and then
 * broadcasts that the check is done. SetCurrentMissionGoals must run first, because until then the
 * slots are null and every check is skipped.
 */
using IoC;
using UnityEngine;

public class MissionGoalCommandFactory
{

    /// <summary>
    /// One command per goal slot, 0 to 2. A slot stays null when its goal type has no case in
    /// MissionGoal.
    /// </summary>
    private IMissionCommand missionGoal1;
    private IMissionCommand missionGoal2;
    private IMissionCommand missionGoal3;

    [Inject]
    public Command.ICommandFactory commandFactory { private get; set; }
    [Inject]
    public MissionModel missionModel { private get; set; }

    public void SetCurrentMissionGoals(MissionGoals missionGoals)
    {
        missionGoal1 = null;
        missionGoal2 = null;
        missionGoal3 = null;

        missionGoal1 = MissionGoal(missionGoals.firstGoal, 0);
        missionGoal2 = MissionGoal(missionGoals.secondGoal, 1);
        missionGoal3 = MissionGoal(missionGoals.thridGoal, 2);

        // Set only after all three commands have been built and executed once.
        missionModel.missionDataChange = MissionDataChange.CHANGE_MISSION_ADD_DATA;
    }

    /// <summary>
    /// Builds the command for one goal type. Some commands need an extra field, such as an actor
    /// type, a power-up type or a token, set after Build and before the first Execute. A goal type
    /// without a case leaves the command null, and null is returned without executing anything.
    /// </summary>
    private IMissionCommand MissionGoal(MissionGoal missionGoal, int goal)
    {
        IMissionCommand cmd = null;
        switch(missionGoal.goal)
        {
            case MissionTypes.ClearAreasInSession:
                cmd = commandFactory.Build<ClearAreasInSessionCommand>();
                break;
            case MissionTypes.ClearAreas:
                cmd = commandFactory.Build<ClearAreasCommand>();
                break;
            case MissionTypes.MaxComboInSession:
                cmd = commandFactory.Build<MaxComboInSessionCommand>();
                break;
            case MissionTypes.MaxCombo:
                cmd = commandFactory.Build<MaxComboCommand>();
                break;
            case MissionTypes.CollectCoinsInSession:
                cmd = commandFactory.Build<CollectCoinsInSessionCommand>();
                break;
            case MissionTypes.CollectCoins:
                cmd = commandFactory.Build<CollectCoinsCommand>();
                break;
            case MissionTypes.SpendCoins:
                cmd = commandFactory.Build<SpendCoinsCommand>();
                break;
            case MissionTypes.ScoreInSession:
                cmd = commandFactory.Build<ScoreInSessionCommand>();
                break;
            case MissionTypes.Score:
                cmd = commandFactory.Build<ScoreCommand>();
                break;
            case MissionTypes.ActorTypeInSession:
                cmd = commandFactory.Build<ActorTypeInSessionCommand>();
                ((ActorTypeInSessionCommand)cmd).actorType = missionGoal.actorType;
                break;
            case MissionTypes.ActorType:
                cmd = commandFactory.Build<ActorTypeCommand>();
                ((ActorTypeCommand)cmd).actorType = missionGoal.actorType;
                break;
            case MissionTypes.PowerUp:
                // A mystery box power-up goal becomes a BuyMysteryBoxCommand. The break inside the
                // if leaves the switch, so the generic power-up command below is not built.
                if (missionGoal.powerUpType == InGamePowerUpType.MysteryBox)
                {
                    cmd = commandFactory.Build<BuyMysteryBoxCommand>();
                    ((BuyMysteryBoxCommand)cmd).powerUpType = missionGoal.powerUpType;
                    break;
                }
                cmd = commandFactory.Build<PowerUpCollectedMissionCommand>();
                ((PowerUpCollectedMissionCommand)cmd).powerUpType = missionGoal.powerUpType;
                break;
            case MissionTypes.PowerUpInSession:
                cmd = commandFactory.Build<PowerUpCollectedInSessionMissionCommand>();
                ((PowerUpCollectedInSessionMissionCommand)cmd).powerUpType = missionGoal.powerUpType;
                break;
            case MissionTypes.MysteryBoxPurchased:
                cmd = commandFactory.Build<MysteryBoxMissionCommand>();
                break;
            case MissionTypes.PlayGame:
                cmd = commandFactory.Build<PlayGameMissionCommand>();
                break;
            // CharacterToken goals track the BambooToken unlock; CutlassToken goals use the same
            // command type with CutlassToken.
            case MissionTypes.CharacterToken:
                cmd = commandFactory.Build<UnlockTokensMissionCommand>();
                ((UnlockTokensMissionCommand)cmd).unlockToken = UnlockToken.BambooToken;
                break;
            case MissionTypes.CutlassToken:
                cmd = commandFactory.Build<UnlockTokensMissionCommand>();
                ((UnlockTokensMissionCommand)cmd).unlockToken = UnlockToken.CutlassToken;
                break;
            case MissionTypes.UpgradePowerUp:
                cmd = commandFactory.Build<UpgradePowerUpMissionCommand>();
                ((UpgradePowerUpMissionCommand)cmd).powerUpType = missionGoal.powerUpType;
                break;
            case MissionTypes.CompleteWeeklyChallenge:
                cmd = commandFactory.Build<WeeklyChallengeCompleteMissionCommand>();
                break;
            case MissionTypes.CompleteDailyChallenge:
                cmd = commandFactory.Build<DailyChallengeCompleteMissionCommand>();
                break;
            case MissionTypes.CollectPirates:
                cmd = commandFactory.Build<CollectPiratesMissionCommand>();
                break;
            case MissionTypes.CollectSwords:
                cmd = commandFactory.Build<CollectSwordsMissionCommand>();
                break;
            case MissionTypes.CollectTreasures:
                cmd = commandFactory.Build<CollectTreasuresMissionCommand>();
                break;
        }
            
        // Amount and slot must be set before this first Execute, because the command runs
        // immediately.
        if (cmd != null)
        {
            cmd.amount = missionGoal.amount;
            cmd.goal = goal;
            cmd.Execute();
        }
        return cmd;
    }

    /// <summary>
    /// Checks the slots in order 0, 1, 2. The broadcast is sent even when every check is skipped.
    /// </summary>
    public void CheckMissionGoalProgress()
    {
        CheckMissionGoal(0, missionGoal1);
        CheckMissionGoal(1, missionGoal2);
        CheckMissionGoal(2, missionGoal3);
        Messenger.Broadcast("MISSION_GOAL_PROGRESS_CHECKED");
    }

    /// <summary>
    /// Re-executes the command only if all four conditions hold: the mission goals list exists,
    /// missionSetPosition is below its count, the slot's goal is not complete, and the command is
    /// not null. Example: with 3 goal sets and missionSetPosition 3, nothing runs.
    /// </summary>
    private void CheckMissionGoal(int goal, IMissionCommand missionCommand)
    {
        int setPos = missionModel.missionSetPosition;
        if (MissionData.GetMissionGoals() != null 
            && setPos < MissionData.GetMissionGoals().Count 
            && !missionModel.GetMissionGoalComplete(goal) 
            && missionCommand != null)
        {
            missionCommand.Execute();
        }
    }

}
