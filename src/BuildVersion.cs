/*
 * Holds build-wide settings for the Unity client: version strings, the backend server URL, and
 * platform or store checks that choose per-store strings. GetServerUrl and both GetPlatformString
 * overloads read the fixed Is...Platform predicates, so changing one predicate shifts the server
 * choice, the store strings and the Tencent feature gates together. ADCVideoZone just pairs a zone
 * id with its zone type.
 */
using UnityEngine;

public class ADCVideoZone
{
	public ADCVideoZoneType zoneType;
	public string zoneId = string.Empty;

	public ADCVideoZone( string newZoneId, ADCVideoZoneType newVideoZoneType )
	{
		this.zoneId = newZoneId;
		this.zoneType = newVideoZoneType;
	}
}

public class BuildVersion
{
	private static readonly bool TENCNET_FRIENDS_LEADERBOARD;
    public static readonly EnvionmentBuild ENVIONMENT_BUILD = EnvionmentBuild.Tencent;
    public static readonly string VERSION_NUMBER = "1.8.2";
	public static readonly string VERSION_NUMBER_DISPLAY = "1.8.1";

    /// <summary>
    /// Unlike the readonly fields, this switch can change at runtime and is read by
    /// IsTencentAndQQWeChat on each call.
    /// </summary>
    public static bool qqWeChatEnabled = true;
	
    public static string GetServerUrl()
    {
        string debugUrl = "http://localhost:8080/";
        string stageUrl = "http://staging-server.example/";
        string liveUrl = "http://live-server.example/";
		string chinaLiveUrl = "http://china-server.example/";
			
		// The Tencent check runs first and takes precedence, so whenever IsTencentPlatform returns
		// true, ENVIONMENT_BUILD is not consulted.
		if (IsTencentPlatform() == true)
        {
            Debug.LogWarning("WARNING: Building for TENCENT Server Envionement");
            return chinaLiveUrl;			
		}
		
		switch (ENVIONMENT_BUILD)
        {
            case EnvionmentBuild.Debug:
                Debug.LogWarning("WARNING: Building for DEBUG Server Envionement");
                return debugUrl;
            case EnvionmentBuild.Stage:
                Debug.LogWarning("WARNING: Building for STAGE Server Envionement");
                return stageUrl;
            case EnvionmentBuild.Live:
                Debug.LogWarning("WARNING: Building for LIVE Server Envionement");
                return liveUrl;
			case EnvionmentBuild.Tencent:
                Debug.LogWarning("WARNING: Building for TENCENT Server Envionement");
                return chinaLiveUrl;
            // Any enum value not listed falls back to the local debug server.
            default:
                return debugUrl;
        }
    }

    /// <summary>
    /// On Android with neither Google nor Amazon reported, and on any platform not listed, such as
    /// the editor, the ios argument is returned.
    /// </summary>
    public static string GetPlatformString(string ios,  string google, string amazon, string wp8)
    {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return ios;
        }
        else if(Application.platform == RuntimePlatform.Android)
        {
            if(IsGooglePlatform() == true)
            {
                return google;
            }

            if(IsAmazonPlatform() == true)
            {
                return amazon;
            }
        }
        else if(Application.platform == RuntimePlatform.WP8Player)
        {
            return wp8;
        }

        return ios;
    }
	
	/// <summary>
	/// On Android the predicates are tried in order Google, Amazon, Tencent, and the first that
	/// returns true wins.
	/// </summary>
	public static string GetPlatformString()
    {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return "ios";
        }
        else if(Application.platform == RuntimePlatform.Android)
        {
            if(IsGooglePlatform() == true)
            {
                return "google";
            }

            if(IsAmazonPlatform() == true)
            {
                return "amazon";
            }
			
			if(IsTencentPlatform() == true)
            {
                return "tencent";
            }
        }
        else if(Application.platform == RuntimePlatform.WP8Player)
        {
            return "wp8";
        }

        return "iOS";
    }

	public static bool IsTencentPlatform()
    {
		return true;
    }
	
	/// <summary>
	/// True only when the Tencent check passes and qqWeChatEnabled is still set.
	/// </summary>
	public static bool IsTencentAndQQWeChat()
    {
        if (IsTencentPlatform() == true && qqWeChatEnabled)
		{
            return true;
		}
		
		return false;
    }

	/// <summary>
	/// Both the Tencent check and TENCNET_FRIENDS_LEADERBOARD must be true; either one false gives
	/// false.
	/// </summary>
	public static bool TencentFriendsLeaderBoard()
    {
        if (IsTencentPlatform() == true )
		{
			if( TENCNET_FRIENDS_LEADERBOARD == true )
			{
				return true;
			}
		}
		
		return false;
    }

    public static bool IsGooglePlatform()
    {
        return false;
    }

    public static bool IsAmazonPlatform()
    {
        return false;
    }
}
