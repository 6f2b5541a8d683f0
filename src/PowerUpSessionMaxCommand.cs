/*
 * Raises the power-up model's session maximum in steps as time passes since this command was
 * built. It is checked each time area movement ends.
 */
using UnityEngine;
using Command;
using IoC;

public class PowerUpSessionMaxCommand : ICommand
{	
	[Inject]
	public PowerUpModel powerUpModel { private get; set;}
	
	/// <summary>
	/// Set at construction, which the controller does once, in OnInject.
	/// </summary>
	private float startTime = Time.time;
	
	public PowerUpSessionMaxCommand(){}
	
	public void Execute()
	{
		PowerUpSessionMaxValue();
	}
	
	private void PowerUpSessionMaxValue()
	{
		float checkTime = Time.time - this.startTime;

		// The thresholds are checked in rising order, so the last one passed wins. For example,
		// 120 seconds sets 97.5, then 98.5, then 99.5. Below 25 seconds the model value is left
		// unchanged.
		if(checkTime >= 25)
		{
			this.powerUpModel.powerUpSessionMax = 97.5f;
		}
		
		if(checkTime >= 50)
		{
			this.powerUpModel.powerUpSessionMax = 98.5f;
		}
		
		if(checkTime >= 100)
		{
			this.powerUpModel.powerUpSessionMax = 99.5f;
		}
		
		if(checkTime >= 250)
		{
			this.powerUpModel.powerUpSessionMax = 100;
		}
	}
}
