/*
 * Looks up the multiplier boost for the player's current character and stores it on the score
 * model as characterBoost. ScoreController runs it once, when the controller is injected.
 */
using UnityEngine;
using Command;
using IoC;

public class SetPlayerCharacterMultiplierBoostCommand : ICommand
{
    [Inject]
    public ScoreModel scoreModel{ private get; set; }
    [Inject]
    public PlayerCharactersModel playerCharactersModel{ private get; set; }
    [Inject]
    public PlayerModel playerModel{ private get; set; }


    public void Execute()
    {
        PlayerCharacterType currentType = playerModel.playerCharacter.type;
        int multiplierBoost = playerCharactersModel.CurrentCharacterMultiplierBoost(currentType);
        scoreModel.characterBoost = multiplierBoost;
    }
}
