/*
 * Builds a coin area from the ground template the model holds after ADD_RANDOM_GROUND_TEMPLATE is
 * broadcast, ignoring the given list.
 */
using System.Collections.Generic;
using UnityEngine;

public class GenerateCoinAreaCommand : GenerateAreaCommand
{
    [IoC.Inject] public GroundTemplatesModel groundTemplatesModel {private get; set;}
    
    protected override Transform GenerateNewArea(List<Transform> list)
    {
        Messenger.Broadcast("ADD_RANDOM_GROUND_TEMPLATE");
        var area = groundTemplatesModel.currentAreaGroundTemplate;
        area.SetActive(true);
        generateAreaModel.areaCounter++;
        areaModel.siegeArea = false;
        areaModel.introArea = false;
        areaModel.dailyChallengeArea = false;
        areaModel.warpArea = false;
        areaModel.bossArea = false;
        areaModel.coinArea = true;
        return area.transform;
    }
    
    protected override void SetUpArea(Transform area)
    {
        // Undoes the areaCounter increment made in GenerateNewArea, so coin areas leave the number
        // used for boss, warp and siege choices unchanged.
        generateAreaModel.areaCounter--;
        Messenger.Broadcast("MOVE_PLAYER");
    }
}
