/*
 * Sends analytics events to Flurry through one shared NerdFlurry instance. The first OnInject
 * creates it and starts a session with the Google or Amazon key chosen by BuildVersion. Pausing
 * ends the session, resuming starts it again, and quitting ends it. Parameterised events use each
 * given string as both key and value.
 */
using UnityEngine;
using IoC;
using Serialization;
using System.Collections.Generic;

public class FlurryAnalyticsAndroid : IInitialize, IAnalytics
{
	private const string GOOGLE_APP_ID = "YOUR_FLURRY_GOOGLE_API_KEY";
	private const string AMAZON_APP_ID = "YOUR_FLURRY_AMAZON_API_KEY";

	/// <summary>
	/// Static, so only the first instance starts a session, while every instance registers its own
	/// pause and quit listeners.
	/// </summary>
	private static bool connected = false;
	private static NerdFlurry flurry;
	
	public void OnInject()
	{
		if(!connected)
		{
			flurry = new NerdFlurry();
			StartSession();
			connected = true;
		}
		Messenger.AddListener<bool>("APPLICATION_PAUSE", PauseApplication);
		Messenger.AddListener("APPLICATION_QUIT", QuitApplication);
	}

	void StartSession ()
	{
		// If neither platform check passes, no session is started.
		if(BuildVersion.IsGooglePlatform())
		{
			flurry.StartSession(GOOGLE_APP_ID);
		}
			
		else if(BuildVersion.IsAmazonPlatform())
		{
			flurry.StartSession(AMAZON_APP_ID);
		}
	}
	
	private void PauseApplication(bool pauseStatus)
	{	
		if(pauseStatus)
			EndSession();
		else
			StartSession();
	}
	
	private void QuitApplication()
	{
		EndSession();
	}
		
   public void LogEvent(string eventName)
   {
		flurry.LogEvent(eventName, false);
   }

	public void LogEvent(string eventName, bool isTimed)
	{
		flurry.LogEvent (eventName, isTimed);
	}

	public void LogTimedEventWihParams(string eventName, params string[] values)
	{
		// For values {"a","b"} the map is {a:a, b:b}; a repeated value makes Dictionary.Add throw
		// ArgumentException.
		Dictionary<string, string> parameters = new Dictionary<string, string>();
		
		if(values != null)
		{
			foreach(var value in values)
				parameters.Add(value, value);
		}
		
		// The final true marks the event as timed, to be closed by EndTimedEvent.
		flurry.LogEvent(eventName, parameters, true);
	}

   public void LogEventWihParams(string eventName, params string[] values)
   {
		Dictionary<string, string> parameters = new Dictionary<string, string>();
		
		if(values != null)
		{
			foreach(var value in values)
				parameters.Add(value, value);
		}
	
		flurry.LogEvent(eventName, parameters, false);
	}

	public void EndTimedEvent(string eventName, params string[] values)
	{
		flurry.EndTimedEvent(eventName);
	}
   
   private void EndSession()
   {
		Debug.Log("end session");
		flurry.EndSession();
	}
}
