/*
 * Turns string calls from the native Tencent plugin into static C# events; the static constructor
 * registers the type with Prime31's AbstractManager. Every handler checks for subscribers first,
 * so a call with none attached does nothing.
 */
using System;
using UnityEngine;
using Prime31;

public class TencentPluginManager : AbstractManager
{
	public static event Action<bool> login;
	public static event Action<string> paymentSuccess;
	public static event Action<string> paymentFail;
	public static event Action shareSuccess;
	public static event Action<string> userInfo;
	public static event Action<string> alertButtonClickedEvent;
	public static event Action alertCancelledEvent;

	static TencentPluginManager()
	{
		AbstractManager.initialize( typeof( TencentPluginManager ) );
	}
	
	public void LoggedIn(string successStr)
	{
		// Convert.ToBoolean accepts "True" or "false" in any case, gives false for null and throws
		// FormatException for any other text.
		bool success = System.Convert.ToBoolean(successStr);
		if( login != null)
			login(success);
	}

	public void ShareSuccess(string success)
	{
		if( shareSuccess != null)
			shareSuccess();
	}
	
	public void PaymentSuccess(string goodsId)
	{
		if( paymentSuccess != null)
			paymentSuccess(goodsId);
	}
	
	public void PaymentFail(string goodsId)
	{
		if( paymentFail != null)
			paymentFail(goodsId);
	}

	public void UserInformation(string username)
	{
		if( userInfo != null)
			userInfo(username);
	}
	
	public void AlertButtonClicked(string buttonTitle)
	{
		if(alertButtonClickedEvent != null)
			alertButtonClickedEvent(buttonTitle);
	}

	/// <summary>
	/// The string argument is ignored.
	/// </summary>
	public void AlertCancelled( string empty )
	{
		if(alertCancelledEvent != null)
			alertCancelledEvent();	
	}
}
