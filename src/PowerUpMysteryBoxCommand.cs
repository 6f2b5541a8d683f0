/*
 * Increases the mystery box amount through its model and plays the start sound. It has no timer.
 */
using Command;
using IoC;

public class PowerUpMysteryBoxCommand : ICommand
{	
	[Inject]
	public MysteryBoxModel model { private get; set; }
	
	public void Execute()
	{			
		this.model.IncreaseMysteryBoxAmount();
		Messenger.Broadcast<AudioType>(Messages.PLAY_AUDIO, AudioType.PowerUpStart);
	}
}
