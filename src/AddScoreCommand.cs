/*
 * Passes the AddScore entry set by its caller straight to the injected score model, unchanged.
 */
using UnityEngine;
using Command;
using IoC;

public class AddScoreCommand : ICommand
{
    [Inject]
    public ScoreModel model{ private get; set; }

    public AddScore addScore{ private get; set; }


    public void Execute()
    {
        model.AddScore(addScore);
    }
}
