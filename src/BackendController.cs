using UnityEngine;


using Backend.Shared.Model;

using Backend.Wp8.Model;

/// <summary>
/// Backend controller.
/// </summary>
public class BackendController : IoC.IInitialize
{
    public BackendController()
    {
    }

    /// <summary>
    /// Gets or sets the back end.
    /// </summary>
    /// <value>The back end.</value>
    [IoC.Inject]
    public Backend.IBackend backend
    {
        private get; 
        set;
    }

    /// <summary>
    /// Raises the inject event.
    /// </summary>
    public void OnInject()
    {
        // One bulk init is sent on injection, before listeners exist; later requests come through
        // the message.
        BulkClientInit();
        
        // Each message is only forwarded to the injected backend, and this class holds no state.
        Messenger.AddListener("BULK_CLIENT_INIT", () => { BulkClientInit(); });
        Messenger.AddListener<PushNotificationDeviceDetails>("REGISTER_DEVICE", (deviceDetails) => { RegisterDevice(deviceDetails); });
        Messenger.AddListener<FacebookQuery>("BACKEND_FACEBOOK_QUERY", (facebookQuery) => { FacebookDetails(facebookQuery); });
        Messenger.AddListener("BACKEND_GENERATE_USER_ACCOUNT", () => { GenerateUserAccount(); });
        Messenger.AddListener<WeeklyScoreBoard>("BACKEND_SEND_WEEKLY_SCORE_BOARD_SCORE", (score) => { SendWeeklyScoreBoardScore(score); });
        Messenger.AddListener<UserAccount>("BACKEND_UPDATE_USER_ACCOUNT", (userAccount) => { UpdateUserAccount(userAccount);});
    }
    
    /// <summary>
    /// Bulks the client initial.
    /// </summary>
    private void BulkClientInit()
    {
        backend.BulkClientInit();
    }

    /// <summary>
    /// Registers the device.
    /// </summary>
    /// <param name="deviceDetails">Device details.</param>
    private void RegisterDevice(PushNotificationDeviceDetails deviceDetails)
    {
        backend.RegisterDevice(deviceDetails);
    }

    /// <summary>
    /// Facebooks the details.
    /// </summary>
    /// <param name="facebookQuery">Facebook query.</param>
    private void FacebookDetails(FacebookQuery facebookQuery)
    {
        backend.FacebookQuery(facebookQuery);
    }

    /// <summary>
    /// Generates the user account.
    /// </summary>
    private void GenerateUserAccount()
    {
        backend.GenerateUserAccount();
    }

    /// <summary>
    /// Sends the weekly score board score.
    /// </summary>
    /// <param name="weeklyScoreBoard">Weekly score board.</param>
    private void SendWeeklyScoreBoardScore(WeeklyScoreBoard weeklyScoreBoard)
    {
        backend.SendWeeklyScoreBoardScore(weeklyScoreBoard);
    }

    /// <summary>
    /// Updates the user account.
    /// </summary>
    /// <param name="userAccount">User account.</param>
    private void UpdateUserAccount(UserAccount userAccount)
    {
        backend.UpdateUserAccount(userAccount);
    }
}
