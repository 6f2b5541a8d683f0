namespace Services.StaticData
{
	/// <summary>
	/// Backend account credentials. An id of 0 and an empty password both mean no account yet, and
	/// both are re-read from the store until a value is cached.
	/// </summary>
	public class UserAccountData
	{
		private const string USER_ACCOUNT_ID = "UserAccountId";
		private const string USER_ACCOUNT_PASSWORD = "UserAccountPassword";
		
		private int _userAccountId;
		private string _userAccountPassword;
		
		public IStoreDataService storeDataService { private get; set; }
		
		public UserAccountData()
		{
		
		}
		
		public int userAccountId
		{
			get
			{
				if(_userAccountId == 0)
				{
					_userAccountId = storeDataService.GetInt(USER_ACCOUNT_ID);
				}
				return _userAccountId;
			}
			set
			{
				storeDataService.SetInt(USER_ACCOUNT_ID, value);
				_userAccountId = value;
			}
		}
		
		public string userAccountPassword
		{
			get
			{
				if(string.IsNullOrEmpty(_userAccountPassword))
				{
					_userAccountPassword = storeDataService.GetString(USER_ACCOUNT_PASSWORD);
				}
				return _userAccountPassword;
			}
			set
			{
				storeDataService.SetString(USER_ACCOUNT_PASSWORD, value);
				_userAccountPassword = value;
			}
		}
	}
}
