/*
 * Awards area-clearing milestones by reading AreaModel.areasComplete and broadcasting
 * AWARD_ACHIEVEMENT when the count equals exactly 10, 25, 50 or 75. Counts in between or beyond
 * award nothing. AchievementsController runs this on each DRAW_NEW_AREA event.
 */
using Command;
using IoC;

public class CheckClearAreaAchievementCommand : ICommand
{
    [Inject]
    public AreaModel areaModel { private get; set; }

    public void Execute()
    {
        int areasComplete = areaModel.areasComplete;

        switch (areasComplete)
        {
            case 10:
                Messenger.Broadcast("AWARD_ACHIEVEMENT", "Clear10Areas");
                break;
            case 25:
                Messenger.Broadcast("AWARD_ACHIEVEMENT", "Clear25Areas");
                break;
            case 50:
                Messenger.Broadcast("AWARD_ACHIEVEMENT", "Clear50Areas");
                break;
            case 75:
                Messenger.Broadcast("AWARD_ACHIEVEMENT", "Clear75Areas");
                break;
        } 
    }
}
