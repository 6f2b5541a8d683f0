/*
 * Exposes tutorial flags stored in permanent data, alongside the current step and pointer object,
 * which live only in memory.
 */
using UnityEngine;

public class TutorialModel 
{
	[IoC.Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	public TutorialModel(){}

	public bool playTutorial
	{
		get
		{
			return permanentDataService.playTutorial;
		}
		set
		{
			permanentDataService.playTutorial = value;
		}
	}

	/// <summary>
	/// Starts at 0 for each new instance and is not saved.
	/// </summary>
	public int tutorialStep = 0;

	public GameObject pointer;
	
	public bool displayInGameUpgradePowerUpTutorial
	{
		get
		{
			return permanentDataService.displayInGameUpgradePowerUpTutorial;
		}
		set
		{
			permanentDataService.displayInGameUpgradePowerUpTutorial = value;
		}
	}
}
