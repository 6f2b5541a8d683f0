/*
 * Takes the tutorial area at the current tutorialStep rather than a random one. Unlike the other
 * overrides, it neither raises areaCounter nor clears any area kind flag except introArea.
 */
using System.Collections.Generic;
using UnityEngine;

public class GenerateTutorialCommand : GenerateAreaCommand
{
    [IoC.Inject] public TutorialModel tutorialModel {private get; set;}

    protected override Transform GenerateNewArea(List<Transform> list)
    {
        Transform area = generateAreaModel.tutorialAreas[tutorialModel.tutorialStep].transform;
        area.parent = generateAreaModel.areaOutputObject.transform;
        area.gameObject.SetActive(true);
        areaModel.introArea = false;
        Messenger.Broadcast("ADD_GROUND_TEMPLATE", area);
        return area;
    }
}
