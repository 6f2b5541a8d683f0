/*
 * Copies the Inspector's exit thresholds for pressure pads and flip tiles into the injected
 * ExitModel, broadcasts EXIT_RESET, then removes this component.
 */
using UnityEngine;

public class ExitMediator : MonoBehaviour {
    
	public int pressurePadsCoveredToEndArea;
	public int flipTilesRotatedToEndArea;

	[IoC.Inject]
	public ExitModel model { private get; set;}
	
	
	public void Start()
	{
		MonoInjection.Inject(this);
		model.pressurePadsCoveredToEndArea = pressurePadsCoveredToEndArea;
		model.flipTilesRotatedToEndArea = flipTilesRotatedToEndArea;
		Messenger.Broadcast(ExitMessage.EXIT_RESET);
		Destroy(this);
	}
}
