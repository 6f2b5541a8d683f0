/*
 * Builds a boss area from the model's fixed kraken or cannon boss object rather than from the
 * given list, taking the kraken one when IsKrakenBossArea is true. It raises areaCounter itself
 * and sets bossArea as the only area kind flag.
 */
using System.Collections.Generic;
using UnityEngine;

public class GenerateBossAreaCommand : GenerateAreaCommand
{
    [IoC.Inject] public GroundTemplatesModel groundTemplatesModel {private get; set;}

    protected override Transform GenerateNewArea(List<Transform> list)
    {
        generateAreaModel.areaCounter++;
        var bossArea = Area();
        Messenger.Broadcast("ADD_GROUND_TEMPLATE", bossArea.transform);
        bossArea.SetActive(true);
        areaModel.siegeArea = false;
        areaModel.introArea = false;
        areaModel.dailyChallengeArea = false;
        areaModel.coinArea = false;
        areaModel.warpArea = false;
        areaModel.bossArea = true;
        return bossArea.transform;
    }

    GameObject Area ()
    {
        if (generateAreaModel.IsKrakenBossArea())
        {
            return generateAreaModel.krakenBossArea;
        }
        return generateAreaModel.cannonBossArea;
    }

}
