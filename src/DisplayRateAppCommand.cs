/*
 * When rateAppModel.rateApp is set, DisplayRateApp returns true and the build is not the Tencent
 * platform, it starts a coroutine that broadcasts RATE_APP_SHOW one frame later. RateAppController
 * runs it on GAME_OVER_SCREEN.
 */
using System.Collections;
using UnityEngine;
using IoC;

public class DisplayRateAppCommand : Command.ICommand
{
	[Inject]
	public RateAppModel rateAppModel { private get; set; }

	public void Execute()
	{
		if (rateAppModel.rateApp && rateAppModel.DisplayRateApp())
		{
			if (!BuildVersion.IsTencentPlatform())
			{
				Coroutiner.StartCoroutine(DisplayOnSecondFrame());
			}
		}
	}

    private IEnumerator DisplayOnSecondFrame()
    {
        yield return null;
        Messenger.Broadcast(Events.RATE_APP_SHOW);
    }
}
