/*
 * Shows the daily challenge pop-up when a map piece is collected or the challenge completes. Each
 * handler sets the audio, fires a property change so the view refreshes, and then broadcasts a
 * pop-up of length 2.4 with that audio. Label methods supply the pieces left, the reward amount
 * and the time left. GetRewardString also fires the property change that picks the reward sprite
 * from the consecutive completion count.
 */
using System.Collections;
using System.Text;
using UnityEngine;
using IoC;

public class DailyChallengePopUpPresentation : AbstractPresentation, IInitialize
{
    public readonly string amountOfPiecesLeftPropertyChange = "amountOfPiecesLeftPropertyChange";

    public readonly string challengeCompletePropertyChange = "challengeCompletePropertyChange";

    public readonly string coinsPropertyChange = "coinsPropertyChange";
    public readonly string swordPropertyChange = "swordPropertyChange";
    public readonly string areaSkipPropertyChange = "areaSkipPropertyChange";
    public readonly string ultimateMysteryBoxPropertyChange = "ultimateMysteryBoxPropertyChange";

    /// <summary>
    /// Shared state that PopUp reads when it builds the pop-up; each handler assigns it just before
    /// calling PopUp.
    /// </summary>
    private AudioType audio;

    [Inject]
    public DailyChallengeModel dailyChallengeModel
    {
        private get;
        set;
    }

    /// <summary>
    /// Not marked for injection, unlike the model; PopUp sends whatever object is assigned here.
    /// </summary>
    public GameObject dailyChallengePopUpHolder
    {
        private get;
        set;
    }

    private StringBuilder builder;

    public void OnInject()
    {
        builder = new StringBuilder();

        Listeners();
    }

    private void Listeners()
    {
        Messenger.AddListener("DAILY_CHALLENGE_COLLECTED", () => 
        {
            Coroutiner.StartCoroutine(PieceCollected());
        });

        Messenger.AddListener("DAILY_CHALLENGE_COMPLETE", ChallengeComplete);
    }

    private IEnumerator PieceCollected()
    {
        // Delayed to the end of the frame, as in the map presentation, so the piece count the view
        // reads includes this frame's collection.
        yield return new WaitForEndOfFrame();

        audio = AudioType.BannerAppear;
        UpdateProperty(amountOfPiecesLeftPropertyChange);
        PopUp();
    }

    private void ChallengeComplete()
    {
        audio = AudioType.HighScore;
        UpdateProperty(challengeCompletePropertyChange);
        PopUp();
    }

    private void PopUp()
    {
        PopUpData popUpData = new PopUpData();
        popUpData.popUp = dailyChallengePopUpHolder;
        popUpData.length = 2.4f;
        popUpData.audioType = audio;
        Messenger.Broadcast<PopUpData>("DISPLAY_POP_UP", popUpData);
    }

    /// <summary>
    /// Chooses the reward sprite by consecutive completions: 1 gives the sword, 3 the area skip, 4
    /// or more the ultimate mystery box, and any other count, such as 0 or 2, the coins.
    /// </summary>
    private void DisplayRewardSprite()
    {
        if(dailyChallengeModel.consecutiveDailyChallengesComplete == 1)
        {
            UpdateProperty(swordPropertyChange);
        }
        else if(dailyChallengeModel.consecutiveDailyChallengesComplete == 3)
        {
            UpdateProperty(areaSkipPropertyChange);
        }
        else if(dailyChallengeModel.consecutiveDailyChallengesComplete >= 4)
        {
            UpdateProperty(ultimateMysteryBoxPropertyChange);
        }
        else
        {
            UpdateProperty(coinsPropertyChange);
        }
    }

    /*
     * Labels/buttons
     */

    public int AmountOfPiecesLeft()
    {
        // With 3 collected this gives 6. The result is not clamped, so more than 9 collected gives
        // a negative number.
        return 9 - dailyChallengeModel.mapPiecesCollected;
    }

    public string GetChallengePuzzle()
    {
        return Localization.instance.Get("dailyChallengePuzzle");
    }

    public string GetRewardString()
    {
        // Reading this label also switches the reward sprite as a side effect.
        DisplayRewardSprite();

        int reward = dailyChallengeModel.GetReward(dailyChallengeModel.consecutiveDailyChallengesComplete);
        // A reward of zero or less shows no number; GetReward returning 0 gives an empty string.
        string rewardString = reward > 0 ? reward.ToString() : string.Empty;
        return rewardString;
    }

    public string TimeLeft()
    {
        // Reuses the one StringBuilder made in OnInject; setting Length to 0 clears the previous
        // text.
        builder.Length = 0;
        string dailyChallengeTimeLeft = Localization.instance.Get("dailyChallengeTimeLeft");
        string space = " ";
        string timeString = dailyChallengeModel.GetReadableTimeRemaining();

        builder.Append(dailyChallengeTimeLeft);
        builder.Append(space);
        builder.Append(timeString);

        return builder.ToString();
    }

    public void UseChallengePuzzleAudio()
    {
        audio = AudioType.DifficultyBanner;
    }
}
