/*
 * An ICommand whose Execute does nothing; it is run on SCREENS_SET.
 */
using Command;

public class LoginToLeaderBoardCommand : ICommand
{
    public void Execute()
    {
    }
}
