/*
 * Runs on MENU_SCREEN and compares owned characters with all characters. Owning more than one
 * awards UnlockPirate, and owning every one awards UnlockAllPirates, so owning 3 of 3 broadcasts
 * both.
 */
using Command;
using IoC;

public class CheckPirateUnlockCommand : ICommand
{
    [Inject]
    public PlayerCharactersModel playerCharactersModel { private get; set; } 

    public void Execute()
    {
        int playersOwnCount = playerCharactersModel.PlayerOwnCount();

        if (playersOwnCount > 1)
        {
            Messenger.Broadcast("AWARD_ACHIEVEMENT", "UnlockPirate");
        }

        if (playersOwnCount == playerCharactersModel.GetAllPlayerCharacters().Count)
        {
            Messenger.Broadcast("AWARD_ACHIEVEMENT", "UnlockAllPirates");
        }
    }
}
