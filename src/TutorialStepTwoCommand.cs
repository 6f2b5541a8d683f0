/*
 * Runs the second tutorial step. It records the session's destroy count and coin count, listens
 * for actor-destroyed and coin-update messages and shows a message after exactly three more
 * destroys. It completes the step once coins rise by three or six. CleanUp removes both listeners.
 */
using UnityEngine;
using IoC;

public class TutorialStepTwoCommand : TutorialStepBaseCommand
{
	/// <summary>
	/// Session coins at the moment the first message was shown; CoinsUpdated measures from this
	/// value.
	/// </summary>
	int tutorialStepcoins;
	int actorsDestroyedInSession;

	public TutorialStepTwoCommand()
	{
	}

	[Inject]
	public ActorModel actorModel { private get; set; }

    [Inject]
    public CoinsModel coinsModel { private get; set; }

	public override void Execute()
	{
		actorsDestroyedInSession = actorModel.totalActorDestroyCountInSession;
		Messenger.AddListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorsDestroyed);
		Messenger.AddListener<int>("COINS_UPDATE", CoinsUpdated);

		base.Execute();
	}

	protected override void DisplayFirstMessage ()
	{
		tutorialStepcoins = coinsModel.sessionCoins;

		string message = "tutorialStepTwo";
		Messenger.Broadcast (MessengerEvents.DISPLAY_POPUP_TEXT, message);

		base.DisplayFirstMessage ();
	}

	void ActorsDestroyed (ActorType actorType)
	{
		// Counts only destroys since Execute; a count of 10 at start and 13 now gives 3 and shows
		// the perfect message, while any other difference does nothing.
		int actorsDestroyed = actorModel.totalActorDestroyCountInSession - actorsDestroyedInSession;

		if (actorsDestroyed == 3)
		{
			CollectCoins();
		}
	}

	void CollectCoins()
	{
		// You killed em all show a message
		string message = "tutorialStepTwoPerfect";
		Messenger.Broadcast (MessengerEvents.DISPLAY_POPUP_TEXT, message);
	}

	void CoinsUpdated(int coins)
	{
		if (tutorialStepStart)
		{
			int difference = coinsModel.sessionCoins - tutorialStepcoins;
			// Checked only after the step has started, and only for an exact gain of 3 or 6 coins
			// over the recorded value.
			if (difference == 3 || difference == 6)
			{
				//Collected a number of coins so complete
				Complete();
			}
		}
	}

	protected override void CleanUp()
	{
		Messenger.RemoveListener<ActorType>("ACTOR_TYPE_DESTROYED", ActorsDestroyed);
		Messenger.RemoveListener<int>("COINS_UPDATE", CoinsUpdated);
		base.CleanUp ();
    }
}
