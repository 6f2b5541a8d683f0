using System.Collections;
using UnityEngine;
using IoC;

/// <summary>
/// The weekly challenge during a run: the tokens collected out of the week's total, the token of
/// this week, and a pop-up for each token picked up. Shared by the game view and the pop-up view.
/// </summary>
public class WeeklyChallengeGamePresentation : AbstractPresentation, IInitialize
{
	public readonly string collectedPropertyChange = "collectedPropertyChange";
	public readonly string completedPropertyChange = "completedPropertyChange";

	[Inject]
	public WeeklyChallengeModel weeklyChallengeModel { private get; set; }

	public GameObject weeklyChallengePopUpHolder { private get; set; }

	public int collected
	{
		get { return weeklyChallengeModel.weeklyChallengeTokenCollected; }
	}

	public int maxTokens
	{
		get { return weeklyChallengeModel.MAX_TOKENS; }
	}

	public int weeksCompleted
	{
		get { return weeklyChallengeModel.weeklyChallengeWeeksCompleted; }
	}

	public int differentTypeOfTokens
	{
		get { return weeklyChallengeModel.DIFFERNT_TYPES_OF_TOKENS; }
	}

	public void OnInject()
	{
		Messenger.AddListener(MessengerEvents.WEEKLY_CHALLENGE_TOKEN_COLLECTED, TokenCollected);
		Messenger.AddListener(MessengerEvents.WEEKLY_CHALLENGE_COMPLETE, ChallengeComplete);
	}

	private void TokenCollected()
	{
		Coroutiner.StartCoroutine(UpdateCollected());
	}

	/// <summary>
	/// Waits until the end of the frame so the model holds the new count before the views read it.
	/// </summary>
	private IEnumerator UpdateCollected()
	{
		yield return new WaitForEndOfFrame();
		UpdateProperty(collectedPropertyChange);
		PopUpData popUpData = new PopUpData();
		popUpData.popUp = weeklyChallengePopUpHolder;
		popUpData.length = 2.4f;
		popUpData.audioType = AudioType.BannerAppear;
		Messenger.Broadcast<PopUpData>("DISPLAY_POP_UP", popUpData);
	}

	private void ChallengeComplete()
	{
		UpdateProperty(completedPropertyChange);
	}

	/// <summary>
	/// The challenge shows while the week is known and tokens are left to find, as the tokens only
	/// turn up then.
	/// </summary>
	public bool Display()
	{
		return weeklyChallengeModel.GotDataFromBackend() && !weeklyChallengeModel.CollectedAllTokens();
	}
}
