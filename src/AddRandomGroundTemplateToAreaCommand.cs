/*
 * Picks one of the model's ground template names at random, takes an instance from the object
 * pool, zeroes its local position without reparenting it, and shifts the model's current template
 * into previous.
 */
using Command;
using IoC;
using UnityEngine;

public class AddRandomGroundTemplateToAreaCommand : ICommand
{
	[Inject]
	public ObjectPoolModel objectPoolModel { private get; set; }

	[Inject]
	public GroundTemplatesModel groundTemplatesModel { private get; set; }
	
	public void Execute()
	{
		// Integer Random.Range excludes the upper bound, so with 4 names the index is 0 to 3; the
		// name list must not be empty, or the indexing throws.
		int random = Random.Range(0, groundTemplatesModel.groundTemplateNames.Count);
		string groundTemplateName = groundTemplatesModel.groundTemplateNames[random];
		GameObject groundTemplate = objectPoolModel.GetObjectForType(groundTemplateName, false);
		groundTemplate.transform.localPosition = Vector3.zero;
		groundTemplatesModel.previousAreaGroundTemplate = groundTemplatesModel.currentAreaGroundTemplate;
		groundTemplatesModel.currentAreaGroundTemplate = groundTemplate;
	}
}
