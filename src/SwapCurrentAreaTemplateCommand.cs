/*
 * Takes the pooled ground template named for the current area, parents it to that area at local
 * position zero, and records it as currentAreaGroundTemplate. That is the object
 * DestroyGroundTemplatesCommand destroys later. GroundTemplatesController runs it on
 * GROUND_TEMPLATES_SWAPPED.
 */
using UnityEngine;
using Command;
using IoC;


public class SwapCurrentAreaTemplateCommand : ICommand
{
    [Inject]
    public GroundTemplatesModel groundTemplatesModel{ private get; set; }

    [Inject]
    public IGenerateAreaModel generateAreaModel { private get; set; }

    [Inject]
    public ObjectPoolModel objectPoolModel { private get; set; }

    public void Execute()
    {
        string groundTemplateName = groundTemplatesModel.GetAreaGroundTemplateName(generateAreaModel.currentArea);
        GameObject currentAreaGroundTemplate = objectPoolModel.GetObjectForType(groundTemplateName, false);
        currentAreaGroundTemplate.transform.parent = generateAreaModel.currentArea;
        currentAreaGroundTemplate.transform.localPosition = Vector3.zero;
        groundTemplatesModel.currentAreaGroundTemplate = currentAreaGroundTemplate;
    }
}
