/*
 * Picks and sets up the next area, and serves as the base for the special area commands, which
 * override GenerateNewArea and SetUpArea. Execute runs NewArea, which saves the current area as
 * the previous one, selects and sets up a new one, and broadcasts POSITION_AREA. It then starts a
 * coroutine that broadcasts DRAW_NEW_AREA at the end of the frame. GenerateNewArea also raises
 * areaCounter and clears every area kind flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GenerateAreaCommand : Command.ICommand 
{
    [IoC.Inject] public IGenerateAreaModel generateAreaModel {protected get; set;}
    [IoC.Inject] public AreaModel areaModel {protected get; set;}
    [IoC.Inject] public ObjectPoolModel objectPoolModel {protected get; set;}
    
    public void Execute ()
    {
        GenerateNewAreaAndChange();
    }
    
    void GenerateNewAreaAndChange () 
    {
        NewArea();
        Coroutiner.StartCoroutine(Draw());
    }
    
    void NewArea () 
    {
        // Must be saved before GenerateNewArea runs, because its loop compares each candidate
        // against previousArea.
        generateAreaModel.previousArea = generateAreaModel.currentArea;
        Transform newSelectedArea = GenerateNewArea(generateAreaModel.availableAreas);
        generateAreaModel.currentArea = newSelectedArea;
        SetUpArea(newSelectedArea);
        Messenger.Broadcast("POSITION_AREA");
    }
    
    private IEnumerator Draw () 
    {
        yield return new WaitForEndOfFrame();
        Messenger.Broadcast("DRAW_NEW_AREA");
    }
    
    virtual protected Transform GenerateNewArea (List<Transform> list) 
    {
        var listCount = list.Count;
        var selectedArea = Random.Range(0, listCount);
        var newAreaToGenerate = list[selectedArea];
        
        // Redraws until the pick differs from the previous area. With a single area, the listCount
        // check ends the loop at once, and that one area is repeated.
        while (newAreaToGenerate == generateAreaModel.previousArea && listCount > 1)
        {
            selectedArea = Random.Range(0, listCount);
            newAreaToGenerate = list[selectedArea];
        }

        Messenger.Broadcast("ADD_GROUND_TEMPLATE", newAreaToGenerate);
        newAreaToGenerate.gameObject.SetActive(true);
        
        generateAreaModel.areaCounter++;
        areaModel.siegeArea = false;
        areaModel.coinArea = false;
        areaModel.introArea = false;
        areaModel.dailyChallengeArea = false;
        areaModel.warpArea = false;
        areaModel.bossArea = false;
        return newAreaToGenerate;
    }
    
    virtual protected void SetUpArea (Transform area) 
    {   
        areaModel.killsNeededToEndArea = generateAreaModel.GetKillsNeedeToEndCurrentArea();
        // With a null list no ADD_ACTOR messages go out, but the bomb and player-move messages are
        // still broadcast.
        var actorDataList = generateAreaModel.GetAreaActorData(area);

        if (actorDataList != null)
        {
            for (int i = 0; i < actorDataList.Count; i++)
            {
                var actorData = actorDataList[i];
                Messenger.Broadcast("ADD_ACTOR", actorData);
            }
        }
        Messenger.Broadcast("ADD_ENVIRONMENT_POWER_UP_BOMB");
        Messenger.Broadcast("MOVE_PLAYER");
    }
}
