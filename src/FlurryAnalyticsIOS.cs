/// <summary>
/// Forwards analytics calls to FlurryManager one-to-one. OnInject connects with the fixed app id
/// only the first time across all instances, because the connected flag is static. The logging
/// methods pass their arguments straight through and never connect by themselves, so they rely on
/// some instance having run OnInject first.
/// </summary>
public class FlurryAnalyticsIOS : IoC.IInitialize, IAnalytics
{
	private const string APP_ID = "YOUR_FLURRY_APP_ID";
	
	public FlurryAnalyticsIOS()
	{
	}
	
	#region IoC.IInitialize implementation
	private static bool connected = false;
	public void OnInject ()
	{
		if(!connected)
		{
			FlurryManager.FlurryConnect(APP_ID);
			connected = true;
		}
	}
	#endregion

	#region IAnalytics implementation

	public void LogEvent (string eventName)
	{
		FlurryManager.logEvent(eventName);
	}
	
	public void LogEvent(string eventName, bool isTimed)
	{
		FlurryManager.logEvent(eventName, isTimed);
	}
	
	public void LogTimedEventWihParams(string eventName, params string[] values)
	{
		FlurryManager.logTimedEventWihParams (eventName, values);
	}
	
	public void LogEventWihParams(string eventName, params string[] values)
	{
		FlurryManager.logEventWihParams (eventName, values);
	}
	
	public void EndTimedEvent(string eventName, params string[] values)
	{
		FlurryManager.endTimedEvent (eventName, values);
	}
	#endregion
}
