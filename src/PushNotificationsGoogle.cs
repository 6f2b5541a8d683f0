/*
 * Android push notifications through Google Cloud Messaging, plus a local daily-challenge
 * reminder. On injection it hooks the registration and received events, registers with the sender
 * id and checks for waiting notifications. A successful registration id is sent, together with the
 * player's language, in a REGISTER_DEVICE broadcast. A SCENE_CHANGE message detaches both event
 * handlers.
 */
using System.Collections.Generic;
using Backend.Shared.Model;
using UnityEngine;

public class PushNotificationsGoogle : IoC.IInitialize, IPushNotification 
{
	private const string SENDER_ID = "YOUR_GCM_SENDER_ID";

	[IoC.Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	[IoC.Inject]
	public SettingsModel settingsModel { private get; set; }

	[IoC.Inject]
	public DailyChallengeModel dailyChallengeModel { private get; set; } 


	public void OnInject()
	{
		// The handlers are attached before register is called so that a quick registration result
		// is not lost.
		GoogleCloudMessagingManager.registrationSucceededEvent += RegisteredSuccess;
		GoogleCloudMessagingManager.notificationReceivedEvent += NotificationReceived;
		GoogleCloudMessaging.register(SENDER_ID);
		GoogleCloudMessaging.checkForNotifications();
		Messenger.AddListener("SCENE_CHANGE", Clear);
	}
	
	private void RegisteredSuccess(string regId)
	{
		RegisterWithBackend(regId);
	}
	
	private void NotificationReceived(Dictionary<string,object> results)
	{
		// Received payloads are only logged, one key and one value per line.
		foreach(KeyValuePair<string,object> obj in results)
		{
			Debug.Log("obj.Key " + obj.Key);
			Debug.Log("obj.Value " + obj.Value);
		}
	}

    private void RegisterWithBackend(string deviceId)
    {
        PushNotificationDeviceDetails pushNotificationDeviceDetails = new PushNotificationDeviceDetails();
        pushNotificationDeviceDetails.deviceId = deviceId;
        pushNotificationDeviceDetails.language = settingsModel.language.ToString();
        Messenger.Broadcast<PushNotificationDeviceDetails>("REGISTER_DEVICE", pushNotificationDeviceDetails);
    }

	public void ClearBadgeCount()
	{
		GoogleCloudMessaging.cancelAll();
	}

	public void SetDailyChallengeNotification()
	{
		// A stored id of zero means no reminder is pending; otherwise the old one is cancelled so
		// only one stays scheduled.
		if(permanentDataService.dailyChallengeNotificationId != 0)
		{
			EtceteraAndroid.cancelNotification(permanentDataService.dailyChallengeNotificationId);
		}

		long secondsRemaining = dailyChallengeModel.GetSecondsRemainging();
		string notificationTitle = Localization.instance.Get("gameName");
		string notificationBody = Localization.instance.Get("dailyChallengeNotification");
		string notificationTicker = Localization.instance.Get("gameName");
		// The returned id is kept so the next call can cancel this notification.
		int newNotificationId = EtceteraAndroid.scheduleNotification(secondsRemaining, notificationTitle, notificationBody, notificationTicker, string.Empty);
		permanentDataService.dailyChallengeNotificationId = newNotificationId;
	}

	private void Clear()
	{
		GoogleCloudMessagingManager.registrationSucceededEvent -= RegisteredSuccess;
		GoogleCloudMessagingManager.notificationReceivedEvent -= NotificationReceived;
	}
}
