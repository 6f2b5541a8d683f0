/*
 * Converts a combo count into points through the combo model. It then hands them to the score
 * model as a new AddScore entry with its multiplier flag set. ScoreController sets comboAmount
 * before each Execute.
 */
using UnityEngine;
using Command;
using IoC;

public class AddComboScoreCommand : ICommand
{
    [Inject]
    public ScoreModel model{ private get; set; }
    [Inject]
    public ComboModel comboModel{ private get; set; }

    public int comboAmount{ private get; set; }


    public void Execute()
    {
        int comboScore = comboModel.GetComboScore(comboAmount);
        AddScore addScore = new AddScore();
        addScore.multiplier = true;
        addScore.amount = comboScore;
        model.AddScore(addScore);
    }
}
