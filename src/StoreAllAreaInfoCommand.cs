/*
 * Moves every area object under the area output object at one shared position, shows it, records
 * it in generatedAreas, and then asks for the first area. A coroutine waits until the end of the
 * frame, unloads unused assets, hides everything again and broadcasts STORE_ALL_AREAS_COMPLETE.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StoreAllAreaInfoCommand : Command.ICommand 
{
    [IoC.Inject] public IGenerateAreaModel generateAreaModel {private get; set;}

    public void Execute ()
    {
        // Every stored area starts at this same point; PositionNewAreaCommand moves the current
        // area later.
        var generateAreaPosition = new Vector3(0, 0, 11);
        GenerateSiegeAreas(generateAreaPosition);
        GenerateGameAreas(generateAreaPosition);
        GenerateTutorialAreas(generateAreaPosition);
        GeneratArea(generateAreaModel.dailyChallengeArea, generateAreaPosition);
        GeneratArea(generateAreaModel.warpArea, generateAreaPosition);
        GeneratArea(generateAreaModel.cannonBossArea, generateAreaPosition);
        GeneratArea(generateAreaModel.krakenBossArea, generateAreaPosition);

        // Broadcast while all areas are still active, before the coroutine hides them.
        Messenger.Broadcast("GENERATE_NEW_AREA");
        Coroutiner.StartCoroutine(AfterAreaGeneration());
    }

    private void GenerateSiegeAreas (Vector3 pos)
    {
        var areasHolder = generateAreaModel.siegeAreas.transform;
        GenerateChildAreas(areasHolder, pos);
    }

    private void GenerateGameAreas (Vector3 pos)
    {
        var areasHolder = generateAreaModel.areas.transform;
        GenerateChildAreas(areasHolder, pos);
    }

    private void GenerateChildAreas (Transform areasHolder, Vector3 pos)
    {
        // Reparenting removes child 0 from the holder, so childCount drops on each pass and the
        // loop ends; iterating by index would skip every other child.
        while (areasHolder.childCount > 0)
        {
            var child = areasHolder.GetChild(0);
            child.transform.parent = generateAreaModel.areaOutputObject.transform;
            child.gameObject.transform.position = pos;
            child.gameObject.SetActive(true);
            generateAreaModel.generatedAreas.Add(child);
        }
    }

    private void GenerateTutorialAreas (Vector3 pos)
    {
        // Tutorial areas are moved and shown but not added to generatedAreas, so HideAreas walks
        // tutorialAreas separately.
        var total = generateAreaModel.tutorialAreas.Count;
        for (int i = 0; i < total; i++)
        {
            var area = generateAreaModel.tutorialAreas[i].transform;
            area.transform.parent = generateAreaModel.areaOutputObject.transform;
            area.gameObject.transform.position = pos;
            area.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Used for the single special areas; like the child areas, each one is added to
    /// generatedAreas.
    /// </summary>
    private void GeneratArea (GameObject area, Vector3 pos)
    {
        area.transform.parent = generateAreaModel.areaOutputObject.transform;
        area.transform.position = pos;
        area.SetActive(true);
        generateAreaModel.generatedAreas.Add(area.transform);
    }

    // this can't be apart of the same loop because it needs to be after the awake functions have run on all of the areas 
    private IEnumerator AfterAreaGeneration ()
    {
        yield return new WaitForEndOfFrame();
        Resources.UnloadUnusedAssets();
        HideAreas();

        Messenger.Broadcast("STORE_ALL_AREAS_COMPLETE");
    }

    private void HideAreas ()
    {
        // Hides the siege holder itself, whose children were all moved out by GenerateChildAreas.
        generateAreaModel.siegeAreas.SetActive(false);

        Transform ground = null;
        for (int j = 0; j < generateAreaModel.generatedAreas.Count; j++)
        {
            ground = generateAreaModel.generatedAreas[j];
            ground.gameObject.SetActive(false);
        }

        for (int j = 0; j < generateAreaModel.tutorialAreas.Count; j++)
        {
            ground = generateAreaModel.tutorialAreas[j].transform;
            ground.gameObject.SetActive(false);
        }

        generateAreaModel.dailyChallengeArea.SetActive(false);
        generateAreaModel.warpArea.SetActive(false);
        generateAreaModel.cannonBossArea.SetActive(false);
        generateAreaModel.krakenBossArea.SetActive(false);
    }

}
