/*
 * Counts exit triggers and ends the area when the count reaches a nonzero threshold, otherwise
 * announcing another exit phase.
 */
using IoC;

public class ExitController : IInitialize
{
	[Inject]
	public ExitModel model { private get; set; }

	public void OnInject()
	{
		Messenger.AddListener(MessengerEvents.EXIT_RESET, ExitReset);
		Messenger.AddListener(MessengerEvents.EXIT_TRIGGER, ExitTrigger);
	}

	private void ExitReset()
	{
		model.triggerCounter = 0;
	}

	private void ExitTrigger()
	{
		model.triggerCounter++;

		// A threshold of zero turns that check off. With three pressure pads and flip tiles at
		// zero, triggers one and two send EXIT_PHASE, and the third ends the area and resets the
		// count.
		if(model.triggerCounter >= model.pressurePadsCoveredToEndArea && model.pressurePadsCoveredToEndArea != 0)
		{
			ExitEnd();
		}
		else if(model.triggerCounter >= model.flipTilesRotatedToEndArea && model.flipTilesRotatedToEndArea != 0)
		{
			ExitEnd();
		}
		else
		{
			Messenger.Broadcast(MessengerEvents.EXIT_PHASE);
		}
	}

	private void ExitEnd()
	{
		model.triggerCounter = 0;
		Messenger.Broadcast(MessengerEvents.EXIT_END);
	}
}
