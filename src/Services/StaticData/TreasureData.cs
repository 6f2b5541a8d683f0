using Services.PermanentData;

namespace Services.StaticData
{
	/// <summary>
	/// One flag per UltimateMysteryBoxTreasure member, keyed by prefix + member name.
	/// </summary>
	public class TreasureData : AbstractData
	{
		private const string TREASURE_COLLECTED = "TreasureCollected";
		
		public TreasureData()
		{
		
		}
		
		public bool GetDoesPlayerHaveTreasure(UltimateMysteryBoxTreasure treasure)
		{
			return GetBool(TREASURE_COLLECTED + treasure.ToString());
		}
		
		/// <summary>
		/// Only ever sets the flag. Nothing here takes a treasure away again.
		/// </summary>
		public void SetTreasureCollected(UltimateMysteryBoxTreasure treasure)
		{
			SetBool(TREASURE_COLLECTED + treasure.ToString(), true);
		}
	}
}
