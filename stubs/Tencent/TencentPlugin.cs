// Stand-in for the Tencent platform SDK's plugin (QQ and WeChat sign-in, payment, sharing, native
// alerts). It answers as the native plugin does, through TencentPluginManager's methods by name: a
// sign-in succeeds (a test may set refuseLogin to have it refused) and is kept on the device, as
// the SDK keeps its session; a payment is never made: it answers unpaid, unless a test's own call
// to PayForTest lets the next one through; alerts print their buttons and wait for the host's
// answer.
using System;
using Prime31;
using UnityEngine;

public enum TencentPlatform
{
	Guest,
	qq,
	weChat
}

public static class TencentPlugin
{
	private const string SESSION = "TencentPlugin.session";

	/// <summary>Set by a test to have sign-ins refused.</summary>
	public static bool refuseLogin;

	public static TencentPlatform tencentPlatform
	{
		get
		{
			TencentPlatform platform;
			return Enum.TryParse(PlayerPrefs.GetString(SESSION), out platform) ? platform : TencentPlatform.Guest;
		}
	}

	public static bool IsLoggedIn()
	{
		return PlayerPrefs.GetString(SESSION) != "";
	}

	public static void Login(TencentPlatform platform)
	{
		Engine.output("tencent: sign in with " + platform + (refuseLogin ? ", refused" : ""));
		if (!refuseLogin)
		{
			PlayerPrefs.SetString(SESSION, platform.ToString());
		}
		AbstractManager.UnitySendMessage(typeof(TencentPluginManager), "LoggedIn", refuseLogin ? "False" : "True");
	}

	private static bool paidForTest;

	/// <summary>Only a test calls this: the next payment goes through.</summary>
	public static void PayForTest()
	{
		paidForTest = true;
	}

	/// <summary>The billing service's answer to a payment for the goods.</summary>
	public static void Pay(string goodsId)
	{
		bool paid = paidForTest;
		paidForTest = false;
		Engine.output("tencent: pay for " + goodsId + (paid ? "" : ", unpaid"));
		AbstractManager.UnitySendMessage(typeof(TencentPluginManager), paid ? "PaymentSuccess" : "PaymentFail", goodsId);
	}

	public static void Logout()
	{
		Engine.output("tencent: signed out");
		PlayerPrefs.DeleteKey(SESSION);
	}

	public static void OpenUrl(string url)
	{
		Engine.output("tencent: open url " + url);
	}

	public static void ShareToFriendsNotPlaying(string subject, string body)
	{
		Engine.output("tencent: share \"" + subject + "\" \"" + body + "\"");
		AbstractManager.UnitySendMessage(typeof(TencentPluginManager), "ShareSuccess", "True");
	}

	public static void showAlert(string title, string message, string positiveButton)
	{
		showAlert(title, message, positiveButton, null);
	}

	/// <summary>Prints the alert; the host's answer command presses one of its buttons.</summary>
	public static void showAlert(string title, string message, string positiveButton, string negativeButton)
	{
		Engine.ShowAlert(title, message, positiveButton, negativeButton, button =>
			AbstractManager.UnitySendMessage(typeof(TencentPluginManager), "AlertButtonClicked", button));
	}
}
