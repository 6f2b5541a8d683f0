/*
 * Shows native Android alerts through Etcetera and hands the chosen button's text back to the
 * caller. Alert stores the callback and button labels and sets inUse, so further alerts are
 * dropped until a click or cancel event clears it. The purchase success and failure alerts are
 * one-button alerts built from localized strings. On scene change, the listeners and the pending
 * callback are dropped.
 */
using System;
using UnityEngine;
using Serialization;
using IoC;

public class NativeAlertAndroid : IInitialize, IShowAlert
{
	private Action<string> systemCallback;
	private string negative;
	private string positive;
	
	private bool inUse;

	public void OnInject()
	{
		EtceteraAndroidManager.alertButtonClickedEvent += AlertButtonClicked;
		EtceteraAndroidManager.alertCancelledEvent += AlertCancelled;
		
		Messenger.AddListener("SCENE_CHANGE", CleanListeners);
	}

	public void Alert(string title, string body, string[] buttons, Action<string> actionCallback = null)
	{
		if(!inUse)
		{
			inUse = true;
			systemCallback = actionCallback;
			negative = null;
			// buttons needs at least one label. With one label, it is the only button; with two,
			// the first is the negative and the second the positive, so {"No","Yes"} shows Yes and
			// No.
			positive = buttons[0];
			if(buttons.Length > 1)
			{
				negative = buttons[0];
				positive = buttons[1];
			}
			
			Debug.Log("Show alert: " + title + " " + body);
			if(String.IsNullOrEmpty(negative))
				EtceteraAndroid.showAlert(title, body, positive);
			else
				EtceteraAndroid.showAlert(title, body, positive, negative);
		}
	}
	
	private void AlertButtonClicked(string text)
	{
		inUse = false;
		if(systemCallback != null)
		{
			// The callback gets the clicked button's text and is then cleared, so it fires once.
			systemCallback(text);
			systemCallback = null;
		}
	}
	
	private void AlertCancelled()
	{
		inUse = false;
		// A cancel counts as choosing the negative label, which exists only for two-button alerts;
		// after a one-button cancel the callback stays stored until the next Alert or scene
		// change.
		if(systemCallback != null && !String.IsNullOrEmpty(negative))
		{
			systemCallback(negative);
			systemCallback = null;
		}
		Messenger.Broadcast("BACK_BUTTON_ALERT");
	}

	public void SuccessfulPurchase(Action<string> actionCallback = null)
	{
		if(!inUse)
		{
			string title = Localization.instance.Get("purchaseSuccessTitle");
			string message = Localization.instance.Get("purchaseSuccessBody");
			string okButton = Localization.instance.Get("ok");
			Alert(title, message, new string[]{okButton}, actionCallback);
		}
	}
	
	public void FailPurchase()
	{
		string title = Localization.instance.Get("purchaseFailTitle");
		string message = Localization.instance.Get("purchaseFailBody");
		string okButton = Localization.instance.Get("ok");
		// Like every Alert call, this is dropped while another alert is open.
		Alert(title, message, new string[]{okButton});
	}

	public void CleanListeners()
	{
		EtceteraAndroidManager.alertButtonClickedEvent -= AlertButtonClicked;
		EtceteraAndroidManager.alertCancelledEvent -= AlertCancelled;
		systemCallback = null;
	}
}
