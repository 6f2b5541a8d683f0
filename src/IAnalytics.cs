/// <summary>
/// A logging contract for analytics events, either plain or timed, with optional string parameters;
/// timed events end with EndTimedEvent, called by name.
/// </summary>
public interface IAnalytics
{
	void LogEvent(string eventName);
	
	void LogEvent(string eventName, bool isTimed);
	
	void LogTimedEventWihParams(string eventName, params string[] values);
	
	void LogEventWihParams(string eventName, params string[] values);
	
	void EndTimedEvent(string eventName, params string[] values);
}
