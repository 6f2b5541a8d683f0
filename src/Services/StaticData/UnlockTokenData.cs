using Services.PermanentData;

namespace Services.StaticData
{
	/// <summary>
	/// Token counts per UnlockToken member, keyed by prefix + member name. A token never saved
	/// reads as 0.
	/// </summary>
	public class UnlockTokenData : AbstractData
	{
		private const string UNLOCK_TOKENS = "UnlockTokens";
		
		public UnlockTokenData()
		{
		
		}
		
		public int GetUnlockTokens(UnlockToken token)
		{
			return GetInt(UNLOCK_TOKENS + token.ToString());
		}
		
		public void SetUnlockTokens(UnlockToken token, int value)
		{
			SetInt(UNLOCK_TOKENS + token.ToString(), value);
		}
	}
}
