/// <summary>
/// Names the two string messages for storing and setting user account data.
/// </summary>
public class UserAccountMessages
{
    public const string STORE_USER_ACCOUNT_DATA = "STORE_USER_ACCOUNT_DATA"; //UserAccountData userAccountData
    public const string SET_USER_ACCOUNT_DATA = "SET_USER_ACCOUNT_DATA"; //UserAccountData userAccountData
}
