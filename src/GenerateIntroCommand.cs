/*
 * Uses the model's intro object as the area, then clears it so the controller's intro check fails
 * afterwards. areaCounter stays unchanged and no setup is done.
 */
using System.Collections.Generic;
using UnityEngine;

public class GenerateIntroCommand : GenerateAreaCommand
{
    protected override Transform GenerateNewArea(List<Transform> list)
    {
        Transform area = generateAreaModel.introArea.transform;
        area.parent = generateAreaModel.areaOutputObject.transform;
        areaModel.introArea = true;
        generateAreaModel.introArea = null;
        return area;
    }

    protected override void SetUpArea(Transform area)
    {
    }
}
