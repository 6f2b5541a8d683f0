/*
 * Mission goal check on the model's areasComplete count: it sends that count as the slot's score
 * and sends completion once it reaches amount.
 */
using Command;
using IoC;

public class ClearAreasInSessionCommand : ICommand, IMissionCommand
{

    [Inject]
    public AreaModel areaModel { private get; set; }

    public int amount { private get; set; }

    public int goal { private get; set; }

    public void Execute()
    {
        int score = areaModel.areasComplete;
        Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, score);

        if (score >= amount)
        {
            Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
        }
       
    }
}
