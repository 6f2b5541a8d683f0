/*
 * On injection, builds LevelUpRewardCommand and runs it on each CHECK_LEVEL_UP_REWARD broadcast;
 * the constructor does nothing.
 */
using Command;
using IoC;

public class LevelUpController : IInitialize
{
    public LevelUpController()
    {
    }

    #region IInitialize implementation
    [Inject]
    public ICommandFactory commandFactory { private get; set; }

    public void OnInject()
    {
        ICommand checkLevelUpCommand = commandFactory.Build<LevelUpRewardCommand>();
        Messenger.AddListener("CHECK_LEVEL_UP_REWARD", checkLevelUpCommand.Execute);
    }
    #endregion
}
