/*
 * Builds the warp area from the model's single warp object, and broadcasts
 * FIND_NEXT_GROUND_TEMPLATES after its ground template is added. Its setup adds the stored actors
 * but skips the base setup's kill target and bomb.
 */
using System.Collections.Generic;
using UnityEngine;

public class GenerateWarpAreaCommand : GenerateAreaCommand
{
    [IoC.Inject] public GroundTemplatesModel groundTemplatesModel {private get; set;}

    protected override Transform GenerateNewArea(List<Transform> list)
    {
        GameObject warpArea = generateAreaModel.warpArea;
        Messenger.Broadcast("ADD_GROUND_TEMPLATE", warpArea.transform);
        Messenger.Broadcast("FIND_NEXT_GROUND_TEMPLATES");
        warpArea.SetActive(true);
        generateAreaModel.areaCounter++;
        areaModel.siegeArea = false;
        areaModel.introArea = false;
        areaModel.dailyChallengeArea = false;
        areaModel.coinArea = false;
        areaModel.bossArea = false;
        areaModel.warpArea = true;
        return warpArea.transform;
    }

    protected override void SetUpArea(Transform area)
    {
        var actorDataList = generateAreaModel.GetAreaActorData(area);
        
        if (actorDataList != null)
        {
            for (int i = 0; i < actorDataList.Count; i++)
            {
                var actorData = actorDataList[i];
                Messenger.Broadcast("ADD_ACTOR", actorData);
            }
        }
        
        // When CanChooseNextArea is true the player moves as in other areas; otherwise the player
        // is sent to the next area's center.
        if (groundTemplatesModel.CanChooseNextArea())
        {
            Messenger.Broadcast("MOVE_PLAYER");
        }
        else
        {
            Messenger.Broadcast("MOVE_PLAYER_TO_NEXT_AREA_CENTER");
        }
    }
}
