// Stand-in for the Flurry analytics plugins (NerdFlurry on Android, FlurryManager on iOS): the
// sessions and events they are given are printed.
using System.Collections.Generic;
using UnityEngine;

public class NerdFlurry
{
	public void StartSession(string apiKey)
	{
		Engine.output("flurry: session " + apiKey + " started");
	}

	public void EndSession()
	{
		Engine.output("flurry: session ended");
	}

	public void LogEvent(string eventName, bool timed)
	{
		Engine.output("flurry: event " + eventName + (timed ? " timed" : ""));
	}

	public void LogEvent(string eventName, Dictionary<string, string> parameters, bool timed)
	{
		// Only the parameter names are printed; Flurry records each name with its value.
		Engine.output("flurry: event " + eventName + " (" + string.Join(", ", parameters.Keys) + ")" + (timed ? " timed" : ""));
	}

	public void EndTimedEvent(string eventName)
	{
		Engine.output("flurry: event " + eventName + " ended");
	}
}

public static class FlurryManager
{
	public static void FlurryConnect(string apiKey)
	{
		Engine.output("flurry: session " + apiKey + " started");
	}

	public static void logEvent(string eventName)
	{
		logEvent(eventName, false);
	}

	public static void logEvent(string eventName, bool timed)
	{
		Engine.output("flurry: event " + eventName + (timed ? " timed" : ""));
	}

	public static void logEventWihParams(string eventName, string[] parameters)
	{
		Engine.output("flurry: event " + eventName + " (" + string.Join(", ", parameters) + ")");
	}

	public static void logTimedEventWihParams(string eventName, string[] parameters)
	{
		Engine.output("flurry: event " + eventName + " (" + string.Join(", ", parameters) + ") timed");
	}

	public static void endTimedEvent(string eventName, string[] parameters)
	{
		Engine.output("flurry: event " + eventName + " ended");
	}
}
