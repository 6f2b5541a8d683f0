/*
 * Wires area-flow Messenger events to commands built once in OnInject. Several events share the
 * single AreaCompleteCommand instance, and each path sets its forceAreaComplete flag right before
 * Execute, since the instance keeps the last value written. Projectile, kill and check events run
 * unforced checks, while finish events from intro, warp, coin, tutorial and daily challenge areas
 * force completion. Events with a payload store it on the reused command before it runs.
 */
using IoC;

public class AreaController : IInitialize
{
    [Inject]
    public Command.ICommandFactory commandFactory { private get; set; }

    [Inject]
    public AreaModel areaModel { private get; set; }

    private AreaCompleteCommand areaComplete;
    private Command.ICommand coinAreaCommand;
    private StoreAreaActorCommand storeAreaActorCommand;

    public void OnInject()
    {
        BuildCommands();
    }

    private void BuildCommands()
    {
        Command.ICommand introAreaCommand = commandFactory.Build<IntroAreaCommand>();
        Messenger.AddListener("GENERATE_INTRO_AREA", introAreaCommand.Execute);

        Command.ICommand newAreaStartPositionCommand = commandFactory.Build<PositionNewAreaCommand>();
        Messenger.AddListener("POSITION_AREA", newAreaStartPositionCommand.Execute);

        areaComplete = commandFactory.Build<AreaCompleteCommand>();
        Messenger.AddListener("ENEMY_PROJECTILE_DESTROYED", AreaComplete);
        Messenger.AddListener("PLAYER_PROJECTILE_HIT", AreaComplete);
        Messenger.AddListener("AREA_KILLS_UPDATED", AreaComplete);
        Messenger.AddListener("CHECK_IF_AREA_COMPLETE", CheckAreaComplete);

        Messenger.AddListener("FINISH_INTRO_AREA", ForceAreaComplete);
        Messenger.AddListener("FINISH_WARP_AREA", ForceAreaComplete);
        Messenger.AddListener("FINISH_COIN_AREA", ForceAreaComplete);
        Messenger.AddListener("FINISH_TUTORIAL_AREA", ForceAreaComplete);
        Messenger.AddListener("DAILY_CHALLENGE_COMPLETE", ForceAreaComplete);

        Command.ICommand destroyPreviousAreaCommand = commandFactory.Build<DestroyPreviousAreaCommand>();
        // END_AREA_MOVEMENT has two listeners here: one hides the previous area and schedules
        // actor removal and redraw, the other refreshes the available area lists.
        Messenger.AddListener("END_AREA_MOVEMENT", destroyPreviousAreaCommand.Execute);

        Command.ICommand resetMinKillsCommand = commandFactory.Build<ResetAreaCurrentKillsCommand>();
        Messenger.AddListener("MOVE_TO_NEW_AREA", resetMinKillsCommand.Execute);

        Command.ICommand reduceScoreCommand = commandFactory.Build<ReduceScoreNeededToEndAreaCommand>();
        Messenger.AddListener("REDUCE_SCORE_NEEDED_TO_END_AREA", reduceScoreCommand.Execute);

        Command.ICommand updateAreaCurrentKillsCommand = commandFactory.Build<UpdateAreaCurrentKillsCommand>();
        Messenger.AddListener("ENEMY_DESTROYED", updateAreaCurrentKillsCommand.Execute);

        Command.ICommand storeAllAreaInfoCommand = commandFactory.Build<StoreAllAreaInfoCommand>();
        Messenger.AddListener("STORE_ALL_AREA_INFO", storeAllAreaInfoCommand.Execute);

        storeAreaActorCommand = commandFactory.Build<StoreAreaActorCommand>();
        Messenger.AddListener<ActorLevelData>("STORE_AREA_ACTOR", StoreAreaActor);

        Command.ICommand availableAreasCommand = commandFactory.Build<AvailableAreasCommand>();
        Messenger.AddListener("STORE_ALL_AREAS_COMPLETE", availableAreasCommand.Execute);
        Messenger.AddListener("END_AREA_MOVEMENT", availableAreasCommand.Execute);

        Command.ICommand addRemoveEnvironmentPowerUpBombCommand = commandFactory.Build<AddRemoveEnvionmentPowerUpBombCommand>();
        Messenger.AddListener("ADD_ENVIRONMENT_POWER_UP_BOMB", addRemoveEnvironmentPowerUpBombCommand.Execute);

        coinAreaCommand = commandFactory.Build<CoinAreaCommand>();
        Messenger.AddListener("COIN_AREA", coinAreaCommand.Execute);
        // COINS_UPDATE carries a coin count, but the handler discards it and just reruns
        // CoinAreaCommand.
        Messenger.AddListener<int>("COINS_UPDATE", CoinArea);

        Command.ICommand coinAreaAddCoins = commandFactory.Build<CoinAreaAddCoinsCommand>();
        Messenger.AddListener("FILL_GRID_WITH_COINS", coinAreaAddCoins.Execute);

        Command.ICommand dailyChallengeAreaCommand = commandFactory.Build<DailyChallengeAreaCommand>();
        Messenger.AddListener("DAILY_CHALLENGE", dailyChallengeAreaCommand.Execute);
    }

    private void CoinArea(int coins)
    {
        coinAreaCommand.Execute();
    }

    private void AreaComplete()
    {
        // Writing false on each call stops a force set by an earlier finish event from carrying
        // over to this check.
        areaComplete.forceAreaComplete = false;
        areaComplete.Execute();
    }

    /// <summary>
    /// The warp and daily challenge areas end only when their own finish is forced.
    /// </summary>
    private void CheckAreaComplete()
    {
        // Outside those two area kinds this behaves exactly like AreaComplete.
        if (!areaModel.warpArea && !areaModel.dailyChallengeArea)
        {
            areaComplete.forceAreaComplete = false;
            areaComplete.Execute();
        }
    }
    private void ForceAreaComplete()
    {
        // The next unforced call resets this flag, so a force applies to this single run only.
        areaComplete.forceAreaComplete = true;
        areaComplete.Execute();
    }

    private void StoreAreaActor(ActorLevelData areaListData)
    {
        // The ActorLevelData travels on the command's property because Execute takes no arguments.
        storeAreaActorCommand.actorLevelData = areaListData;
        storeAreaActorCommand.Execute();
    }
}
