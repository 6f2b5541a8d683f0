/*
 * Stores the UIRoot in the atlas model and treats the screen as iPhone or iPad from its aspect
 * ratio. For iPhone it raises the root's manual height, and then it selects the retina atlas.
 */
using UnityEngine;
using System;

public enum FormFactor
{
	iPhone ,
	iPad 
}


/// <summary>
/// Settings mediator.
/// </summary>
public class UiSettingsMediator : MonoBehaviour {

	[IoC.Inject]
	public AtlasModel atlasModel{private get; set;}

	[IoC.Inject]
	public IAnalytics analytics{private get; set;}
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	public void Start () 
	{
		MonoInjection.Inject(this);
		
		UIRoot r = gameObject.GetComponent<UIRoot>();
		atlasModel.root = r;
		double ratio = (double)Screen.width / (double)Screen.height;
		// For example, 1024x768 gives 1.333, which rounds to 1.3, so iPad; 1920x1080 gives 1.8, so
		// iPhone.
		double retinaRatio = Math.Round(ratio, 1, MidpointRounding.AwayFromZero);
		FormFactor factor = FormFactor.iPhone;
		if(retinaRatio <= 1.3)
			factor = FormFactor.iPad;
		if(factor == FormFactor.iPhone){
			// For example, a height of 640 becomes 731 (640 × 16 / 14).
			int height = Mathf.RoundToInt(r.manualHeight * 16 / 14);
			r.manualHeight = height; 
		}
		atlasModel.SetRetinaAtlas();
	}
}
