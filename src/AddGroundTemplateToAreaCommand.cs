/*
 * Takes the ground template that the model names for the given area from the object pool, attaches
 * it to that area at its local origin, and records it as current, moving the old current into
 * previous.
 */
using Command;
using IoC;
using UnityEngine;

public class AddGroundTemplateToAreaCommand : ICommand
{
	[Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }

	[Inject]
	public GroundTemplatesModel groundTemplatesModel { private get; set; }

	public Transform area { private get; set; }

	public void Execute()
	{
		string groundTemplateName = groundTemplatesModel.GetAreaGroundTemplateName(area);
		GameObject groundTemplate = objectPoolModel.GetObjectForType(groundTemplateName, false);
		groundTemplate.transform.parent = area;
		groundTemplate.transform.localPosition = Vector3.zero;
		groundTemplatesModel.previousAreaGroundTemplate = groundTemplatesModel.currentAreaGroundTemplate;
		groundTemplatesModel.currentAreaGroundTemplate = groundTemplate;
	}
}
