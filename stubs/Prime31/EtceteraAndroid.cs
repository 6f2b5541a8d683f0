// Stand-in for Prime31's Etcetera plugin for Android (native alerts, e-mail composer, web view,
// local notifications). What it is given is printed; an alert waits for the host's answer, which
// comes back through EtceteraAndroidManager as the native plugin's does.
using System;
using Prime31;
using UnityEngine;

public static class EtceteraAndroid
{
	private static int notifications;

	public static void showAlert(string title, string message, string positiveButton)
	{
		showAlert(title, message, positiveButton, null);
	}

	public static void showAlert(string title, string message, string positiveButton, string negativeButton)
	{
		Engine.ShowAlert(title, message, positiveButton, negativeButton, button =>
			AbstractManager.UnitySendMessage(typeof(EtceteraAndroidManager), "alertButtonClicked", button));
	}

	public static void showEmailComposer(string toAddress, string subject, string text, bool isHTML)
	{
		Engine.output("email: to " + toAddress + " \"" + subject + "\"");
	}

	public static void showWebView(string url)
	{
		Engine.output("web view: " + url);
	}

	/// <summary>Returns the new notification's id.</summary>
	public static int scheduleNotification(long secondsFromNow, string title, string subtitle, string tickerText, string extraData)
	{
		notifications++;
		Engine.output("notification " + notifications + " in " + secondsFromNow + " s: " + title);
		return notifications;
	}

	public static void cancelNotification(int notificationId)
	{
		Engine.output("notification " + notificationId + " cancelled");
	}
}

/// <summary>Receives the Etcetera plugin's answers by method name.</summary>
public class EtceteraAndroidManager : AbstractManager
{
	public static event Action<string> alertButtonClickedEvent;

	public static event Action alertCancelledEvent;

	public void alertButtonClicked(string positiveButton)
	{
		if (alertButtonClickedEvent != null) alertButtonClickedEvent(positiveButton);
	}
}
