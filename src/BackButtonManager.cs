using UnityEngine;

/// <summary>
/// Turns the device's back key into BACK_BUTTON, checked once a frame.
/// </summary>
public class BackButtonManager : ITickable
{
	public void Tick(float delta)
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Messenger.Broadcast(Messages.BACK_BUTTON);
		}
	}
}
