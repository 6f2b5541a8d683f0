/*
 * Runs the base random pick against availableSiegeAreas instead of the given list, then re-sets
 * the flags the base cleared to mark a siege area, and broadcasts SIEGE_AREA.
 */
using System.Collections.Generic;
using System.Xml.Schema;
using UnityEngine;

public class GenerateSiegeAreaCommand: GenerateAreaCommand
{
    protected override Transform GenerateNewArea (List<Transform> list)
    {
        var siegeArea = base.GenerateNewArea (generateAreaModel.availableSiegeAreas);
        areaModel.siegeArea = true;
        areaModel.coinArea = false;
        areaModel.introArea = false;
        areaModel.dailyChallengeArea = false;
        areaModel.warpArea = false;
        areaModel.bossArea = false;
        Messenger.Broadcast("SIEGE_AREA");
        return siegeArea;
    }

}
