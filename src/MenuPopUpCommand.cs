/*
 * One frame after the menu opens, broadcasts a character promotion on the second session since the
 * update or a cutlass promotion on the third. Any other count shows nothing.
 */
using System.Collections;
using UnityEngine;

public class MenuPopUpCommand : Command.ICommand
{
    public MenuPopUpCommand() { }

	[IoC.Inject] public GameStateModel gameStateModel { private get; set; }

    public void Execute()
    {
		Coroutiner.StartCoroutine (ShowAlert ());
    }

	IEnumerator ShowAlert()
	{
		yield return null;

		if (gameStateModel.gameSessionsSinceUpdate == 2) 
		{
			Messenger.Broadcast (Messages.PlayerCommands.PLAYER_CHARACTER_PROMOTION_POP_UP);
		}		
		else if (gameStateModel.gameSessionsSinceUpdate == 3 ) 
		{
			Messenger.Broadcast (Messages.PlayerCommands.PLAYER_CUTLASS_PROMOTION_POP_UP);
		}
	}
}
