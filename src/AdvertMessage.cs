/*
 * String keys for advert events sent through the Messenger, covering interstitials, reward videos,
 * banners and menu adverts.
 */
using UnityEngine;

public class AdvertMessage
{
	/// <summary>
	/// Its value is "INTERSTITAL", not the constant's name, so a listener using the literal string
	/// must match that text.
	/// </summary>
	public const string INTERSTITAL_POP_UP = "INTERSTITAL";
	public const string WATCH_VIDEO = "WATCH_VIDEO";
	public const string WATCH_VIDEO_COMPLETE = "WATCH_VIDEO_COMPLETE";
	public const string NO_AVAILABLE_VIDEOS = "NO_AVAILABLE_VIDEOS";
	public const string DISPLAY_BANNER_AD = "DISPLAY_BANNER_AD";
	public const string HIDE_BANNER_AD = "HIDE_BANNER_AD";
	public const string REQUEST_MENU_ADVERT_RUBY = "REQUEST_MENU_ADVERT_RUBY";
	public const string DISPLAY_MENU_ADVERT_RUBY = "DISPLAY_MENU_ADVERT_RUBY";
	public const string HIDE_MENU_ADVERT_RUBY = "HIDE_MENU_ADVERT_RUBY";
	public const string VIDEO_ADVERT_ORDER = "VIDEO_ADVERT_ORDER";
}
