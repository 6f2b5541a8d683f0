/// <summary>
/// String keys for backend requests sent through the Messenger, such as client setup, device
/// registration, account creation and updates, and weekly score submission.
/// </summary>
public class BackendMessage
{
	public const string BULK_CLIENT_INIT = "BULK_CLIENT_INIT";
	public const string REGISTER_DEVICE = "REGISTER_DEVICE";
	public const string BACKEND_FACEBOOK_QUERY = "BACKEND_FACEBOOK_QUERY";
	public const string BACKEND_GENERATE_USER_ACCOUNT = "BACKEND_GENERATE_USER_ACCOUNT";
	public const string BACKEND_SEND_WEEKLY_SCORE_BOARD_SCORE = "BACKEND_SEND_WEEKLY_SCORE_BOARD_SCORE";
	public const string BACKEND_UPDATE_USER_ACCOUNT = "BACKEND_UPDATE_USER_ACCOUNT";
}
