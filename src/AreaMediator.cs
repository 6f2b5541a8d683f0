/*
 * Registers one normal area's Inspector settings with the shared area and ground-template models,
 * using this component's transform as the key, and then removes itself.
 */
using UnityEngine;

public class AreaMediator : MonoBehaviour {

	[CommentInt("This area will be in the area rotation from the given area count. If this is set to 0 then it will be in rotation from the start of the game.")]
	public int displayFromAreaCount = 0;
	
	[CommentInt("This area will be removed from rotation after the given area count. If this is set to 0 then it will always be in rotation after reaching the 'Display From Area Count' value.")]
	public int removeAfterAreaCount = 0;
	
	public GameObject groundTemplate;


	[CommentInt("The amount of kills needed to end the area.")]
	public int killsNeededToEndArea = 1;

	[IoC.Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }

	[IoC.Inject]
	public GroundTemplatesModel groundTemplatesModel { private get; set; }

	public void Start()
	{
		// Fills the injected properties; without it the model calls below would hit null.
		MonoInjection.Inject(this);
		generateAreaModel.SetKillsNeededToEndArea(killsNeededToEndArea, transform);
		generateAreaModel.SetDisplayFromAreaCount(displayFromAreaCount, transform, AreaType.Area);
		generateAreaModel.SetRemoveAfterAreaCount(removeAfterAreaCount, transform, AreaType.Area);
		// groundTemplate must be assigned, since reading its name on null throws.
		groundTemplatesModel.SetAreaGroundTemplate(groundTemplate.name, transform);
		// Only this component is destroyed; the area GameObject and its children remain.
		Destroy(this);
	}
}
