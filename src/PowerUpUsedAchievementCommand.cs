/*
 * Maps a power-up event name, set in message before Execute, to its use achievement and broadcasts
 * AWARD_ACHIEVEMENT. The case strings must match the event names that AchievementsController
 * passes, and any other or null message awards nothing.
 */
using Command;
using IoC;

public class PowerUpUsedAchievementCommand : ICommand
{
    public string message
    {
        private get; set;
    }

    public void Execute()
    {
        switch (message)
        {
            case "POWER_UP_CUTLAS":
                Award("UseCutlassPowerUp");
                break;
            case "POWER_UP_MYSTERY_BOX":
                Award("UseMysteryBoxPowerUp");
                break;
            case "POWER_UP_SINGLE_USE_AREA_SKIP":
                Award("UseAreaSkipPowerUp");
                break;
            case "POWER_UP_SINGLE_USE_SCORE_BONUS":
                Award("UseScoreBonusPowerUp");
                break;
        }
    }

    private void Award(string type)
    {
        Messenger.Broadcast("AWARD_ACHIEVEMENT", type);
    }
}
