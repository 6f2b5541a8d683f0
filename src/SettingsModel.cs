/*
 * Reads and writes the chosen language straight through the injected permanent data service, with
 * nothing cached.
 */
using UnityEngine;

public class SettingsModel 
{
	[IoC.Inject]
	public IPermanentDataService permanentDataService{ private get; set; }

	public SettingsModel(){}
	
	public LanguageType language
	{
		get
		{
			return permanentDataService.language;
		}
		set
		{
			permanentDataService.language = value;
		}
	}
}
