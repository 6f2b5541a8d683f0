// Stand-in for Prime31's Google Cloud Messaging plugin (the push manager): registering gives the
// device an id, answered through GoogleCloudMessagingManager as the native plugin does; no
// notification arrives.
using System;
using System.Collections.Generic;
using Prime31;
using UnityEngine;

public static class GoogleCloudMessaging
{
	public static void register(string gcmSenderId)
	{
		Engine.output("gcm: registered with " + gcmSenderId);
		AbstractManager.UnitySendMessage(typeof(GoogleCloudMessagingManager), "registrationSucceeded", "device-" + gcmSenderId);
	}

	public static void checkForNotifications()
	{
	}

	public static void cancelAll()
	{
		Engine.output("gcm: notifications cleared");
	}
}

/// <summary>Receives the push plugin's answers by method name.</summary>
public class GoogleCloudMessagingManager : AbstractManager
{
	public static event Action<string> registrationSucceededEvent;

	public static event Action<Dictionary<string, object>> notificationReceivedEvent;

	public void registrationSucceeded(string registrationId)
	{
		if (registrationSucceededEvent != null) registrationSucceededEvent(registrationId);
	}
}
