/*
 * Wraps the Tencent plugin for login, logout, username and share callbacks. Plugin results arrive
 * through TencentPluginManager events and are turned into Messenger broadcasts: success leaves the
 * title scene, and failure announces a login failure. A SCENE_CHANGE message detaches the plugin
 * handlers.
 */
using UnityEngine;

public class TencentPlatformService : IoC.IInitialize, ITencentPlatform
{
	[IoC.Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	[IoC.Inject]
	public LeaderboardModel leaderboardModel { private get; set; }

	public void OnInject()
	{
		TencentPluginManager.login += LoggedIn;
		TencentPluginManager.shareSuccess += ShareSuccess;
		TencentPluginManager.userInfo += UserInfo;
		Messenger.AddListener("SCENE_CHANGE", Clean);
	}

	public void Login(TencentPlatform platform)
	{
		if(!IsLoggedIn())
		{
			TencentPlugin.Login(platform);
		}
		else
		{
			// When already logged in, the success path runs directly instead of opening the plugin
			// login.
			LoggedIn(true);
		}

	}

	public bool IsLoggedIn()
	{
		// A stored guest login counts as logged in without asking the plugin, and each such check
		// also switches qqWeChatEnabled off.
		if(permanentDataService.tencentGuestLogin)
		{
			BuildVersion.qqWeChatEnabled = false;
			return true;
		}

		return TencentPlugin.IsLoggedIn();
	}

	private void LoggedIn(bool success)
	{
		if(success)
		{
			Messenger.Broadcast("LEAVE_TITLE_SCENE");
		}
		else
		{
			Messenger.Broadcast("TENCENT_LOGIN_FAIL");
		}
	}

	public void Logout()
	{
		permanentDataService.tencentGuestLogin = false;
		TencentPlugin.Logout();
	}

	private void UserInfo(string username)
	{
		// Guest sessions keep the existing leaderboard name.
		if(TencentPlugin.tencentPlatform != TencentPlatform.Guest)
		{
			Debug.Log("set username " + username);
			leaderboardModel.myName = username;
		}
	}

	public void ShareSuccess()
	{	
		Debug.Log("share success");
	}

	public void OpenUrl(string url)
	{
		TencentPlugin.OpenUrl(url);
	}

	public TencentPlatform GetPlatform()
	{
		return TencentPlugin.tencentPlatform;
	}

	private void Clean()
	{
		TencentPluginManager.login -= LoggedIn;
		TencentPluginManager.shareSuccess -= ShareSuccess;
		TencentPluginManager.userInfo -= UserInfo;
	}
}
