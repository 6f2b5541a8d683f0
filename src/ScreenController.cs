/*
 * Routes SET_CURRENT_SCREEN messages to a single reused SetCurrentScreenCommand, storing the
 * screen on it before each run.
 */
using Command;
using IoC;
using UnityEngine;


public class ScreenController : IInitialize
{
    #region Injection
    [Inject]
    public ICommandFactory commandFactory { private get; set; }
    #endregion

    #region Commands
    private SetCurrentScreenCommand setCurrentScreenCommand;
    #endregion

    #region Initialize
    public void OnInject()
    {
        setCurrentScreenCommand = commandFactory.Build<SetCurrentScreenCommand>();

        Messenger.AddListener<GameObject>(MessageName.SET_CURRENT_SCREEN, SetCurrentScreen);
    }

    #endregion

    #region Private Methods
    private void SetCurrentScreen(GameObject screen)
    {
        // The field is overwritten on every message, so the command acts on the latest screen.
        setCurrentScreenCommand.screen = screen;
        setCurrentScreenCommand.Execute();
    }
    #endregion
}
