/*
 * Keeps the model's normal and siege available-area lists in step with areaCounter. For each type
 * it first adds the areas the model says should be shown at this count, skipping ones already
 * listed, and then removes the areas the model says are retired after this count. The lists are
 * edited in place.
 */
using UnityEngine;
using Command;
using IoC;
using System.Collections.Generic;

public class AvailableAreasCommand : ICommand
{
    [Inject]
    public IGenerateAreaModel generateAreaModel { private get; set; }


    public void Execute()
    {
        AddAreas(AreaType.Area, generateAreaModel.availableAreas);
        AddAreas(AreaType.Siege, generateAreaModel.availableSiegeAreas);

        // Removal runs after addition, so an area returned by both queries ends up absent.
        RemoveAreas(AreaType.Area, generateAreaModel.availableAreas);
        RemoveAreas(AreaType.Siege, generateAreaModel.availableSiegeAreas);
    }

    private void AddAreas(AreaType areaType, List<Transform> list)
    {
        int areaCount = generateAreaModel.areaCounter;

        List<Transform> areasToDisplay = generateAreaModel.GetDisplayFromAreaCount(areaCount, areaType);

        if (areasToDisplay != null)
        {
            for (int i = 0; i < areasToDisplay.Count; i++)
            {
                Transform areaToAdd = areasToDisplay[i];

                if (!list.Contains(areaToAdd))
                {
                    list.Add(areaToAdd);
                }
            }
        }
    }

    private void RemoveAreas(AreaType areaType, List<Transform> list)
    {
        int areaCount = generateAreaModel.areaCounter;

        // At an areaCounter of 0 or below nothing is removed.
        if (areaCount > 0)
        {
            List<Transform> areasToRemove = generateAreaModel.GetRemoveAfterAreaCount(areaCount, areaType);

            if (areasToRemove != null)
            {
                for (int i = 0; i < areasToRemove.Count; i++)
                {
                    Transform areaToRemove = areasToRemove[i];

                    if (list.Contains(areaToRemove))
                    {
                        list.Remove(areaToRemove);
                    }
                }
            }
        }
    }
}
