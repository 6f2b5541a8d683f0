/*
 * Registers the tutorial area's ground template name with the ground-template model, keyed by this
 * transform, then removes this component.
 */
using UnityEngine;

public class TutorialAreaMediator : MonoBehaviour {

	public GameObject groundTemplate;
	
	
	
	[IoC.Inject]
	public GroundTemplatesModel model { private get; set; }

	public void Start()
	{
		MonoInjection.Inject(this);
		model.SetAreaGroundTemplate(groundTemplate.name, transform);
		Destroy(this);
	}
}
