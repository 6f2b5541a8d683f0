/*
 * Shows native alerts through TencentPlugin and returns the chosen button's text to the caller.
 * Alert stores the callback and button labels and sets inUse, which drops further alerts until a
 * click or cancel event clears it. The purchase success and failure alerts are one-button alerts
 * built from localized strings. The listeners and the pending callback are removed on scene
 * change.
 */
using UnityEngine;
using System;
using Serialization;
using IoC;

public class TencentNativeAlert : IInitialize, IShowAlert
{
	private Action<string> systemCallback;
	private string negative;
	private string positive;
	
	private bool inUse;
	
	public void OnInject()
	{
		TencentPluginManager.alertButtonClickedEvent += AlertButtonClicked;
		TencentPluginManager.alertCancelledEvent += AlertCancelled;
		
		Messenger.AddListener("SCENE_CHANGE", CleanListeners);
	}
	
	public void Alert(string title, string body, string[] buttons, Action<string> actionCallback = null)
	{
		if(!inUse)
		{
			inUse = true;
			systemCallback = actionCallback;
			negative = null;
			// At least one label is required. One label gives a single button; two give negative
			// first and positive second, so {"Cancel","OK"} shows OK and Cancel.
			positive = buttons[0];
			if(buttons.Length > 1)
			{
				negative = buttons[0];
				positive = buttons[1];
			}
			
			Debug.Log("Show alert: " + title + " " + body);
			if(String.IsNullOrEmpty(negative))
				TencentPlugin.showAlert(title, body, positive);
			else
				TencentPlugin.showAlert(title, body, positive, negative);
		}
	}
	
	private void AlertButtonClicked(string text)
	{
		inUse = false;
		if(systemCallback != null)
		{
			// The callback receives the clicked button's text and is cleared, so it fires only
			// once.
			systemCallback(text);
			systemCallback = null;
		}
	}
	
	private void AlertCancelled()
	{
		inUse = false;
		// A cancel reports the negative label, which only two-button alerts have; after a
		// one-button cancel the callback remains stored until replaced or cleaned.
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
		// Like any Alert call, this is ignored while an alert is already open.
		Alert(title, message, new string[]{okButton});
	}
	
	public void CleanListeners()
	{
		TencentPluginManager.alertButtonClickedEvent -= AlertButtonClicked;
		TencentPluginManager.alertCancelledEvent -= AlertCancelled;
		systemCallback = null;
	}
}
