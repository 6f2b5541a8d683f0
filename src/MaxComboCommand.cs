/*
 * Mission goal check on the mission's total of max combos: it reports that total for slot goal and
 * signals completion once it reaches amount.
 */
using Command;
using IoC;

public class MaxComboCommand : ICommand, IMissionCommand

{
    [Inject]
    public ComboModel model { private get; set; }

    public int amount { private get; set; }

    public int goal { private get; set; }

    public void Execute()
    {
        int combo = model.totalAmountOfMaxCombosInMission;

        Messenger.Broadcast<int, int>("MISSION_GOAL_DATA", goal, combo);

        if (combo >= amount)
        {
            Messenger.Broadcast<int>("MISSION_GOAL_COMPLETE", goal);
        }
    }
}
