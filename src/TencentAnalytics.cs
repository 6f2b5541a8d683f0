/// <summary>
/// Implements the analytics interface with every method empty, so events, timed events and their
/// parameters logged through it are discarded.
/// </summary>
public class TencentAnalytics : IAnalytics 
{
	public TencentAnalytics()
	{
	}
	
	# region IAnalytics implementation

	public void LogEvent (string eventName)
	{
		
	}
	
	public void LogEvent(string eventName, bool isTimed)
	{
		
	}
	
	public void LogTimedEventWihParams(string eventName, params string[] values)
	{
	
	}
	
	public void LogEventWihParams(string eventName, params string[] values)
	{
	
	}
	
	public void EndTimedEvent(string eventName, params string[] values)
	{
	
	}
	#endregion
	
	
}
