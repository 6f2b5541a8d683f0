/*
 * Builds the daily challenge area from the model's single dailyChallengeArea object, moved under
 * areaOutputObject and shown, with dailyChallengeArea as the only area kind flag set.
 */
using System.Collections.Generic;
using UnityEngine;

public class GenerateDailyChallengeAreaCommand : GenerateAreaCommand
{
    protected override Transform GenerateNewArea(List<Transform> list)
    {
        Transform dailyChallengeArea = GenerateDailyChallenge();
        dailyChallengeArea.gameObject.SetActive(true);
        Messenger.Broadcast("ADD_GROUND_TEMPLATE", dailyChallengeArea);
        generateAreaModel.areaCounter++;
        areaModel.siegeArea = false;
        areaModel.coinArea = false;
        areaModel.introArea = false;
        areaModel.warpArea = false;
        areaModel.bossArea = false;
        areaModel.dailyChallengeArea = true;
        return dailyChallengeArea;
    }


    Transform GenerateDailyChallenge ()
    {
        Transform dailyChallengeArea = generateAreaModel.dailyChallengeArea.transform;
        dailyChallengeArea.parent = generateAreaModel.areaOutputObject.transform;
        dailyChallengeArea.gameObject.SetActive(true);

        return dailyChallengeArea;
    }

    protected override void SetUpArea(Transform area)
    {
        // Cancels the increment from GenerateNewArea before the base setup runs, so this area
        // leaves areaCounter unchanged while still getting the kill target, actors, bomb and
        // player move.
        generateAreaModel.areaCounter--;
        base.SetUpArea(area);
    }
}
