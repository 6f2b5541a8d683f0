/*
 * Mission goal check on how many power-ups of powerUpType were collected in the mission. It
 * broadcasts that count as the slot's score and raises MISSION_GOAL_COMPLETE when it reaches
 * amount.
 */
using Command;
using IoC;

public class BuyMysteryBoxCommand : ICommand, IMissionCommand
{
    [Inject]
    public PowerUpModel model { private get; set; }

    public int amount { private get; set; }

    public int goal { private get; set; }

    public InGamePowerUpType powerUpType { private get; set; }

    public void Execute()
    {
        int score = model.GetPowerUpCollectedInMission(powerUpType);
        Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, score);

        if (score >= amount)
        {
            Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
        }
    }
}
