/*
 * Wires score messages to long-lived command instances. CALCULATE_SCORE prices an event, ADD_SCORE
 * applies it, and SUCCESSFUL_COMBO adds combo points. Each command is built once and reused, with
 * its input property overwritten before every Execute.
 */
using UnityEngine;
using Command;
using IoC;

public class ScoreController : IInitialize
{
    private SetPlayerCharacterMultiplierBoostCommand setPlayerCharacterMultiplierBoostCommand;
    private CalculateScoreCommand calculateScoreCommand;
    private AddScoreCommand addScoreCommand;
    private AddComboScoreCommand addComobScoreCommand;
    #region Injection
    [Inject]
    public ICommandFactory commandFactory{ private get; set; }
    [Inject]
    public ScoreModel model{ private get; set; }
    #endregion


    #region Initialize
    public void OnInject()
    {
        BuildCommands();
    }

    private void BuildCommands()
    {
        // The character multiplier boost is computed only here, at injection time, so this
        // controller does not re-run it after a later character change.
        setPlayerCharacterMultiplierBoostCommand = commandFactory.Build<SetPlayerCharacterMultiplierBoostCommand>();
        setPlayerCharacterMultiplierBoostCommand.Execute();

        calculateScoreCommand = commandFactory.Build<CalculateScoreCommand>();
        // CalculateScoreCommand broadcasts ADD_SCORE itself, so a priced event with a non-zero
        // amount comes back through the messenger to AddScore below.
        Messenger.AddListener<AddScore>(MessageName.CALCULATE_SCORE, CalculateScore);

        addScoreCommand = commandFactory.Build<AddScoreCommand>();
        Messenger.AddListener<AddScore>(MessageName.ADD_SCORE, AddScore);

        addComobScoreCommand = commandFactory.Build<AddComboScoreCommand>();
        Messenger.AddListener<int>(MessageName.SUCCESSFUL_COMBO, AddComboScore);
    }
    #endregion


    #region Private Methods
    private void CalculateScore(AddScore addScore)
    {
        calculateScoreCommand.addScore = addScore;
        calculateScoreCommand.Execute();
    }

    private void AddScore(AddScore addScore)
    {
        addScoreCommand.addScore = addScore;
        addScoreCommand.Execute();
    }

    private void AddComboScore(int comboAmount)
    {
        addComobScoreCommand.comboAmount = comboAmount;
        addComobScoreCommand.Execute();
    }
    #endregion
}
