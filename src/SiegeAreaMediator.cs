/*
 * Registers one siege area's Inspector settings with the shared area and ground-template models.
 * Entries are keyed by this transform and tagged AreaType.Siege for the display-from and
 * remove-after counts. The component then removes itself.
 */
using UnityEngine;

public class SiegeAreaMediator : MonoBehaviour {

	[CommentInt("This area will be in the area rotation from the given area count. If this is set to 0 then it will be in rotation from the start of the game.")]
	public int displayFromAreaCount = 0;
	
	[CommentInt("This area will be removed from rotation after the given area count. If this is set to 0 then it will always be in rotation after reaching the 'Display From Area Count' value.")]
	public int removeAfterAreaCount = 0;

	public GameObject groundTemplate;


	[CommentInt("The amount of kills needed to end the siege area.")]
	public int killsNeededToEndArea = 1;

	[IoC.Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }

	[IoC.Inject]
	public GroundTemplatesModel groundTemplatesModel { private get; set; }

	public void Start()
	{
		// Fills the injected properties before the model calls below.
		MonoInjection.Inject(this);
		generateAreaModel.SetKillsNeededToEndArea(killsNeededToEndArea, transform);
		generateAreaModel.SetDisplayFromAreaCount(displayFromAreaCount, transform, AreaType.Siege);
		generateAreaModel.SetRemoveAfterAreaCount(removeAfterAreaCount, transform, AreaType.Siege);
		// groundTemplate must be assigned, since its name is read.
		groundTemplatesModel.SetAreaGroundTemplate(groundTemplate.name, transform);
		// Only the component is destroyed; the area object remains.
		Destroy(this);
	}
}
