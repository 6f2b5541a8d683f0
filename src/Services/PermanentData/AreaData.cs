/*
 * Holds three persisted area-completion counters, each cached in a field where 0 means not loaded,
 * so a cached 0 triggers a store read on the next get. The two lifetime setters write to the store
 * only when the new value exceeds the cached one, while the mission setter writes every time,
 * which lets ClearMissionData store 0.
 */
namespace Services.PermanentData
{
	public class AreaData
	{
		const string TOTAL_AMOUNT_OF_AREAS_COMPLETE = "TotalAmountOfAreasComplete";
		const string HIGHEST_AMOUNT_OF_AREAS_COMPLETE = "HighestAmountOfAreasComplete";
		const string TOTAL_AMOUNT_OF_AREAS_COMPLETE_IN_MISSION = "TotalAmountOfAreasCompleteInMission";

		int _totalAmountOfAreasComplete = 0;
		int _highestAmountOfAreasComplete = 0;
		int _totalAmountOfAreasCompleteInMission = 0;

		public AreaData ()	{}

		public IStoreDataService storeDataService {private get; set;}

		public int totalAmountOfAreasComplete
		{
			get
			{
				if (_totalAmountOfAreasComplete == 0)
				{
					_totalAmountOfAreasComplete = storeDataService.GetInt(TOTAL_AMOUNT_OF_AREAS_COMPLETE);
				}
				return _totalAmountOfAreasComplete;
			}
			// Example: cache 5, set 3: the store keeps 5 and the cache becomes 3; a later set to 0
			// makes the next get reload 5. If the getter has not run yet the cache is 0, so any
			// positive value is written.
			set
			{
				if (value > _totalAmountOfAreasComplete)
				{
					storeDataService.SetInt(TOTAL_AMOUNT_OF_AREAS_COMPLETE, value);
				}
				
				_totalAmountOfAreasComplete = value;
			}
		}
		
		public int highestAmountOfAreasComplete
		{
			get
			{
				if (_highestAmountOfAreasComplete == 0)
				{
					_highestAmountOfAreasComplete = storeDataService.GetInt(HIGHEST_AMOUNT_OF_AREAS_COMPLETE);
				}
				return _highestAmountOfAreasComplete;
			}
			set
			{
				if (value > _highestAmountOfAreasComplete)
				{
					storeDataService.SetInt(HIGHEST_AMOUNT_OF_AREAS_COMPLETE, value);
				}
				
				_highestAmountOfAreasComplete = value;
			}
		}

		public int totalAmountOfAreasCompleteInMission
		{
			get
			{
				if (_totalAmountOfAreasCompleteInMission == 0)
				{
					_totalAmountOfAreasCompleteInMission = storeDataService.GetInt(TOTAL_AMOUNT_OF_AREAS_COMPLETE_IN_MISSION);
				}
				return _totalAmountOfAreasCompleteInMission;
			}
			set
			{
				storeDataService.SetInt(TOTAL_AMOUNT_OF_AREAS_COMPLETE_IN_MISSION, value);
				
				_totalAmountOfAreasCompleteInMission = value;
			}
		}

		public void ClearMissionData()
		{
			totalAmountOfAreasCompleteInMission = 0;
		}
	}
}
