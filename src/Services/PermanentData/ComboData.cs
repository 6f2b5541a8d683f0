/*
 * Keeps two persisted combo counters, lifetime and per mission, each cached in a field where 0
 * means not loaded yet.
 */
namespace Services.PermanentData
{
	public class ComboData
	{
		private const string TOTAL_AMOUNT_OF_MAX_COMBOS = "TOTAL_AMOUNT_OF_MAX_COMBOS";
		private const string TOTAL_AMOUNT_OF_MAX_COMBOS_IN_MISSION = "TOTAL_AMOUNT_OF_MAX_COMBOS_IN_MISSION";

		private int _totalAmountOfMaxCombos = 0;
		private int _totalAmountOfMaxCombosInMission = 0;

		public ComboData ()	{}

		public IStoreDataService storeDataService {private get; set;}
		
		public int totalAmountOfMaxCombos 
		{
			get
			{
				if (_totalAmountOfMaxCombos == 0)
				{
					_totalAmountOfMaxCombos = storeDataService.GetInt(TOTAL_AMOUNT_OF_MAX_COMBOS);
				}
				return _totalAmountOfMaxCombos;
			}
			set
			{
				// Persists only increases over the cached value; a lower value changes the cache
				// alone, and before the first get the cache is 0, so any positive value is stored.
				if (value > _totalAmountOfMaxCombos)
				{
					storeDataService.SetInt(TOTAL_AMOUNT_OF_MAX_COMBOS, value);
				}
				
				_totalAmountOfMaxCombos = value;
			}
		}
		
		public int totalAmountOfMaxCombosInMission
		{
			get
			{
				if (_totalAmountOfMaxCombosInMission == 0)
				{
					_totalAmountOfMaxCombosInMission = storeDataService.GetInt(TOTAL_AMOUNT_OF_MAX_COMBOS_IN_MISSION);
				}
				return _totalAmountOfMaxCombosInMission;
			}
			set
			{
				// Writes unconditionally, so the 0 from ClearMissionData reaches the store.
				storeDataService.SetInt(TOTAL_AMOUNT_OF_MAX_COMBOS_IN_MISSION, value);
				
				_totalAmountOfMaxCombosInMission = value;
			}
		}
		
		public void ClearMissionData()
		{
			totalAmountOfMaxCombosInMission = 0;
		}
	}
}
