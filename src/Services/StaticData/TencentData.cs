namespace Services.StaticData
{
	public class TencentData
	{
		private const string TENCENT_GUEST_LOGIN = "TencentGuestLogin";
		
		private bool tencentGuestLoginDirty = true;
		private bool _tencentGuestLogin;
		
		public IStoreDataService storeDataService { private get; set; }
		
		public TencentData()
		{
		
		}
		
		/// <summary>
		/// False until a guest login is stored. A cached true is returned without reading the
		/// store again.
		/// </summary>
		public bool tencentGuestLogin
		{
			get
			{
				if(_tencentGuestLogin || !tencentGuestLoginDirty) return _tencentGuestLogin;
				
				_tencentGuestLogin = storeDataService.GetInt(TENCENT_GUEST_LOGIN) != 0;
				tencentGuestLoginDirty = false;
				return _tencentGuestLogin;
			}
			set
			{
				int val = value == true ? 1 : 0;
				storeDataService.SetInt(TENCENT_GUEST_LOGIN, val);
				_tencentGuestLogin = value;
				tencentGuestLoginDirty = true;
			}
		}
	}
}
