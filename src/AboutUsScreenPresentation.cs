/*
 * Presentation for the about-us screen. It shows the screen on the ABOUT_US_SCREEN message and
 * hides it on SETTINGS or MENU_SCREEN. Its button methods only broadcast messages for other
 * listeners to act on. SetScreen binds the screen object when SCREENS_SET fires, so DisplayScreen
 * depends on that having happened first.
 */
using UnityEngine;
using IoC;

public class AboutUsScreenPresentation : AbstractPresentation, IInitialize
{
    public AboutUsScreenPresentation()
    {
    }

    [Inject]
    public UserAccountModel userAccountModel
    {
        private get;
        set;
    }

    public void OnInject()
    {
        Messenger.AddListener("ABOUT_US_SCREEN", DisplayScreen);
        Messenger.AddListener("SETTINGS", HideScreen);
        Messenger.AddListener("MENU_SCREEN", HideScreen);
    }

    protected override void SetScreen()
    {
        analyticsScreen = "ABOUT_US_SCREEN";
        screen = screenModel.aboutUsScreen;
    }

    public bool IsTencentPlatform()
    {
        return BuildVersion.IsTencentPlatform();
    }

    public int GetUserId()
    {
        return userAccountModel.id;
    }

    /*
     * Button Interaction
     */

    public void VistWebsite()
    {
        Messenger.Broadcast("VISIT_WEBSITE");
    }

    public void RateApp()
    {
        Messenger.Broadcast("RATE_APP_IMMEDIATELY");
    }

    public void Feedback()
    {
        Messenger.Broadcast("FEEDBACK");
    }

    /// <summary>
    /// Both this button and the website button are hidden by the same BuildVersion platform check,
    /// so they always appear or disappear together.
    /// </summary>
    public bool DisplayRateAppButton()
    {
        return BuildVersion.IsTencentPlatform() == false;
    }

    public bool DisplayWebsiteButton()
    {
        return BuildVersion.IsTencentPlatform() == false;
    }

    /// <summary>
    /// Back goes to the menu on RuntimePlatform.WP8Player or when the BuildVersion platform check
    /// is true, and to settings otherwise. Either broadcast also reaches this class's own
    /// HideScreen listener, which closes the screen.
    /// </summary>
    public void Back()
    {
        if(Application.platform == RuntimePlatform.WP8Player)
        {
            Messenger.Broadcast("MENU_SCREEN");
        }
        else if(BuildVersion.IsTencentPlatform())
        {
            Messenger.Broadcast("MENU_SCREEN");
        }
        else
        {
            Messenger.Broadcast("SETTINGS");
        }
    }
}
