/*
 * Wires the achievement system to the Messenger event bus: once injected, it builds one instance
 * of each achievement command through the command factory and subscribes a handler for each event
 * name. Handlers that need input copy it onto the shared command instance and then call Execute,
 * so the property must be written before each Execute. The detail commands do not award anything
 * directly. They broadcast AWARD_ACHIEVEMENT, which comes back here to the one
 * AwardAchievementCommand, and its dictionary drops repeat awards.
 */
using IoC;
using Command;

public class AchievementsController : IInitialize
{
    /// <summary>
    /// These are kept as fields because the handlers below reuse the same instances on every event
    /// instead of building new ones.
    /// </summary>
    private AwardAchievementCommand awardAchievementCommand;
    private ICommand checkClearAreaAchievementCommand;
    private PowerUpUsedAchievementCommand powerUpUsedAchievementCommand;
    private UpgradePowerUpAchievementCommand upgradePowerUpAchievementCommand;
    private CoinsCollectedAchievementCommand coinsCollectedAchievementCommand;
    private ActorDestroyedAchievement actorDestroyedAchievement;

    [Inject]
    public ICommandFactory commandFactory { private get; set; } 

    /// <summary>
    /// BuildCommands depends on commandFactory, so the factory must already be set when this runs.
    /// </summary>
    public void OnInject()
    {
        BuildCommands();
    }

    private void BuildCommands()
    {
        var showAchievementUICommand = commandFactory.Build<ShowAchievementUICommand>();
        // Commands that take no input are subscribed directly through their Execute method.
        Messenger.AddListener("SHOW_ACHIEVEMENTS", showAchievementUICommand.Execute);

        var showAchievementLeaderBoardCommand = commandFactory.Build<ShowAchievementLeaderBoardCommand>();
        Messenger.AddListener("SHOW_ACHIEVEMENT_LEADERBOARD", showAchievementLeaderBoardCommand.Execute);

        awardAchievementCommand = commandFactory.Build<AwardAchievementCommand>();
        // Every award in this system funnels through this listener, so this single
        // awardAchievementCommand field is where duplicates are suppressed.
        Messenger.AddListener<string>("AWARD_ACHIEVEMENT", AwardAchievement);

        var checkPirateUnlockCommand = commandFactory.Build<CheckPirateUnlockCommand>();
        Messenger.AddListener("MENU_SCREEN", checkPirateUnlockCommand.Execute);

        // The field is held as ICommand because only Execute is called on it. DRAW_NEW_AREA
        // triggers the area-count check.
        checkClearAreaAchievementCommand = commandFactory.Build<CheckClearAreaAchievementCommand>();
        Messenger.AddListener("DRAW_NEW_AREA", CheckInGameAchievementsProgress);

        powerUpUsedAchievementCommand = commandFactory.Build<PowerUpUsedAchievementCommand>();
        // Each power-up event has its own handler, which passes the event name on as the command's
        // message. These strings must match the cases in PowerUpUsedAchievementCommand.
        Messenger.AddListener("POWER_UP_CUTLAS", PowerUpCutlassAchievement);
        Messenger.AddListener("POWER_UP_MYSTERY_BOX", PowerUpMysteryBoxAchievement);
        Messenger.AddListener("POWER_UP_SINGLE_USE_AREA_SKIP", PowerUpAreaSkipAchievement);
        Messenger.AddListener("POWER_UP_SINGLE_USE_SCORE_BONUS", PowerUpScoreBonusAchievement);

        upgradePowerUpAchievementCommand = commandFactory.Build<UpgradePowerUpAchievementCommand>();
        Messenger.AddListener<PowerUp>("POWER_UP_UPGRADE_UPDATED", UpgradePowerUpAchievement);

        coinsCollectedAchievementCommand = commandFactory.Build<CoinsCollectedAchievementCommand>();
        Messenger.AddListener<int>("COINS_UPDATE", CoinsUpdateAchievement);

        actorDestroyedAchievement = commandFactory.Build<ActorDestroyedAchievement>();
        Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorDestroyed);
    }

    private void AwardAchievement(string achievement)
    {
        awardAchievementCommand.achievement = achievement;
        awardAchievementCommand.Execute();
    }

    private void CheckInGameAchievementsProgress()
    {
        checkClearAreaAchievementCommand.Execute();
    }

    private void PowerUpCutlassAchievement()
    {
        powerUpUsedAchievementCommand.message = "POWER_UP_CUTLAS";
        powerUpUsedAchievementCommand.Execute();
    }

    private void PowerUpMysteryBoxAchievement()
    {
        powerUpUsedAchievementCommand.message = "POWER_UP_MYSTERY_BOX";
        powerUpUsedAchievementCommand.Execute();
    }

    private void PowerUpAreaSkipAchievement()
    {
        powerUpUsedAchievementCommand.message = "POWER_UP_SINGLE_USE_AREA_SKIP";
        powerUpUsedAchievementCommand.Execute();
    }

    private void PowerUpScoreBonusAchievement()
    {
        powerUpUsedAchievementCommand.message = "POWER_UP_SINGLE_USE_SCORE_BONUS";
        powerUpUsedAchievementCommand.Execute();
    }

    private void UpgradePowerUpAchievement(PowerUp powerUp)
    {
        upgradePowerUpAchievementCommand.powerUp = powerUp;
        upgradePowerUpAchievementCommand.Execute();
    }

    /// <summary>
    /// The coin count carried by the event is not passed on; the command reads the total from
    /// CoinsModel itself.
    /// </summary>
    private void CoinsUpdateAchievement(int coins)
    {
        coinsCollectedAchievementCommand.Execute();
    }

    private void ActorDestroyed(ActorType actorType)
    {
        actorDestroyedAchievement.actorType = actorType;
        actorDestroyedAchievement.Execute();
    }
}
