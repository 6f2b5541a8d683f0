/*
 * Grants one unit of premium currency through its model and plays the start sound. It is not
 * timed.
 */
using UnityEngine;
using Command;
using IoC;

public class PowerUpRubyCommand : ICommand
{	
	[Inject]
	public PremiumCurrencyModel model { private get; set; }
	
	public void Execute()
	{			
		model.IncreasePlayerPremiumCurrency(1);
		Messenger.Broadcast<AudioType>(Messages.PLAY_AUDIO, AudioType.PowerUpStart);
	}
}
