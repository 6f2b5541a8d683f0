/*
 * A platform login contract: log in to a chosen platform, check or end the session, open a URL and
 * read the current platform.
 */
using UnityEngine;

public interface ITencentPlatform {
	void Login (TencentPlatform platform);
	bool IsLoggedIn ();
	void Logout ();
	void OpenUrl (string url);
	TencentPlatform GetPlatform ();
}
