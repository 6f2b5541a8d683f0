/*
 * Holds weekly challenge state. The token and week counters and the timestamp read and write
 * straight through the permanent data service, while the time left in the week is an in-memory
 * countdown. milSecondsRemaining holds -1 until a value is set, and each read then subtracts the
 * real time elapsed since the previous read or set. Token object and localization names cycle
 * through a fixed set of token types by completed weeks.
 */
using UnityEngine;
using IoC;
using Util.Time;

public class WeeklyChallengeModel
{
    [Inject]
    public IPermanentDataService permanentDataService
    {
        private get;
        set;
    }

    public readonly int MAX_TOKENS = 30;
    public readonly int COMPLETE_REWARD_VALUE = 5;
	public readonly int NEW_WEEK_TIME_DIFFERENCE = 86400000; //1 day in milliseconds
    public readonly int DIFFERNT_TYPES_OF_TOKENS = 36;
    
    /// <summary>
    /// -1 marks that no time has been received yet; GotDataFromBackend tests exactly this value.
    /// </summary>
    private int _milSecondsRemaining = -1;
    private float startTime;
    
    public int milSecondsRemaining
    {
        get 
        { 
            if(_milSecondsRemaining != -1)
            {
                // Time.realtimeSinceStartup ignores timeScale, so the countdown keeps running
                // while the game is paused. With 5000 left and 1.25 s elapsed, 3750 remains;
                // resetting startTime means each read subtracts only the time since the previous
                // read.
                int delta = (int)((Time.realtimeSinceStartup - startTime) * 1000);
                startTime = Time.realtimeSinceStartup;
                _milSecondsRemaining -= delta;
            }
            // Also true for the -1 sentinel, so a read before data arrives broadcasts
            // BULK_CLIENT_INIT. Once time runs out, every read broadcasts it again until a new
            // value is set.
            if(_milSecondsRemaining <= 0)
            {
                Messenger.Broadcast("BULK_CLIENT_INIT");
            }
            return _milSecondsRemaining; 
        }
        set 
        {
            startTime = Time.realtimeSinceStartup;
            _milSecondsRemaining = value;  
        }
    }
    
    public string timestamp
    {
        get { return permanentDataService.weeklyChallengeTimeStamp; }
        set { permanentDataService.weeklyChallengeTimeStamp = value; }
    }
    
    public int weeklyChallengeTokenCollected
    {
        get { return permanentDataService.weeklyChallengeTokenCollected; }
        set { permanentDataService.weeklyChallengeTokenCollected = value; }
    }
    
    public int weeklyChallengeWeeksCompleted
    {
        get { return permanentDataService.weeklyChallengeWeeksCompleted; }
        set { permanentDataService.weeklyChallengeWeeksCompleted = value; }
    }

    public bool GotDataFromBackend()
    {
        return _milSecondsRemaining != -1;
    }

    public string GetReadableTimeRemaining()
    {
        string timeString;
        if(GotDataFromBackend() == false)
        {
            timeString = Localization.instance.Get("noConnectionTitle");
        }
        else
        {
            // Reading milSecondsRemaining advances the countdown and may broadcast
            // BULK_CLIENT_INIT. Integer division drops partial seconds, so 3750 ms gives 3.
            int seconds = milSecondsRemaining / 1000;
            timeString = TimeRemaining.GetReadableTimeRemaining(seconds, true);
        }
        
        return timeString;
    }

    public bool CollectedAllTokens()
    {
        // Uses exact equality, so a count above MAX_TOKENS does not count as all collected.
        return weeklyChallengeTokenCollected == MAX_TOKENS;
    }

    public string GetTokenObject()
    {
        int count = weeklyChallengeWeeksCompleted;
        // Acts as a remainder for non-negative counts: with 36 types, 40 completed weeks gives
        // index 4 and 5_WeeklyChallengeToken. Negative counts are left unchanged.
        while(count >= DIFFERNT_TYPES_OF_TOKENS)
        {
            count -= DIFFERNT_TYPES_OF_TOKENS;
        }

        string tokenName = (count + 1).ToString();
        
        return tokenName + "_WeeklyChallengeToken";
    }

    public string GetTokenName()
    {
        int count = weeklyChallengeWeeksCompleted;
        while(count >= DIFFERNT_TYPES_OF_TOKENS)
        {
            count -= DIFFERNT_TYPES_OF_TOKENS;
        }

        // Uses the same wrap as GetTokenObject, so the localized name matches the token object.
        string indexString = (count + 1).ToString();
        string localizationKey = "weeklyChallengeCollectable" + indexString;
        return Localization.instance.Get(localizationKey);
    }
}
