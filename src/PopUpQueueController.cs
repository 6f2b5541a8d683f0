/*
 * Connects pop-up queue messages to their commands after injection. Incoming pop-up data goes
 * through AddPopupToQueueCommand, and the queue-added message shows the next pop-up. The remove
 * message clears all pop-ups, and the game-over and menu messages run their pop-up commands.
 */
using UnityEngine;

public class PopUpQueueController : IoC.IInitialize
{
	[IoC.Inject] public Command.ICommandFactory commandFactory { private get; set; }

	private AddPopupToQueueCommand addPopupToQueueCommand;

    public void OnInject()
    {
        BuildCommands();
    }

    void BuildCommands() 
    {
		addPopupToQueueCommand = commandFactory.Build<AddPopupToQueueCommand> ();

        Messenger.AddListener<PopUpData> ("DISPLAY_POP_UP", AddPopUpToQueue);

		Command.ICommand displayNextPopUp = commandFactory.Build<DisplayNextPopUpCommand> ();
		Messenger.AddListener ("POP_UP_ADDED_TO_QUEUE", displayNextPopUp.Execute);

		Command.ICommand removePopUps = commandFactory.Build<RemoveAllPopUpsCommand> ();
		Messenger.AddListener (Messages.PopUpQueueCommands.REMOVE_POP_UP, removePopUps.Execute);

		Command.ICommand popGameOverUp = commandFactory.Build<GameOverPopUpCommand> ();
        Messenger.AddListener(Messages.GameOverCommands.GAME_OVER_POP_UP, popGameOverUp.Execute);

		Command.ICommand popMenuUp = commandFactory.Build<MenuPopUpCommand> ();
		Messenger.AddListener(Messages.StartMenuCommands.MENU_POP_UP, popMenuUp.Execute);		
	}   

    void AddPopUpToQueue(PopUpData popUpData)
    {
        // One command instance is reused, so popUpData is overwritten on each message before
        // Execute.
        addPopupToQueueCommand.popUpData = popUpData;
        addPopupToQueueCommand.Execute();
    }
}
