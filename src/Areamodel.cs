/// <summary>
/// Holds the current area's kill target and type flags. It also routes completion totals to the
/// injected permanent data service, which is their only storage. The areasComplete setter is where
/// a completed area is recorded: each assignment, whatever its value, adds one to both the lifetime
/// and the mission totals and raises the stored highest when exceeded. Example: setting 3 while the
/// highest is 2 makes the highest 3. Setting 0 when a run resets still adds one to both totals.
/// </summary>
public class AreaModel
{
	public int killsNeededToEndArea;
	
	public int areaCurrentKills;
	
	public bool siegeArea;
	
	public bool coinArea;
	
	public bool introArea;
	
	public bool warpArea;
	
	public bool bossArea;
	
	public int coinsNeededToEndCoinArea = 28;
	
	public bool dailyChallengeArea;
	
	private int _areasComplete;
	
	public readonly int moveArea = 11;
	
	private int _moveCamera = 11;
	
	public int totalAreasGoneThroughInSession;
	
	public AreaModel()
	{
	}
	
	[IoC.Inject]
	public IPermanentDataService permanentDataService{private get;set;}
	
	public void LowerAmountedNeededToEndArea()
	{
		killsNeededToEndArea--;
	}

	public int areasComplete
	{
		get{return _areasComplete;}
		set
		{
			_areasComplete = value;
			totalAmountOfAreasComplete++;
			totalAmountOfAreasCompleteInMission++;
			if (_areasComplete > highestAmountOfAreasComplete)
			{
				highestAmountOfAreasComplete = _areasComplete;
			}
		}
	}
	
	public int totalAmountOfAreasComplete
	{
		get
		{
			return permanentDataService.totalAmountOfAreasComplete;
		}
		private set
		{
			permanentDataService.totalAmountOfAreasComplete = value;
		}
	}
	
	public int totalAmountOfAreasCompleteInMission
	{
		get
		{
			return permanentDataService.totalAmountOfAreasCompleteInMission;
		}
		private set
		{
			permanentDataService.totalAmountOfAreasCompleteInMission = value;
		}
	}
	
	public int highestAmountOfAreasComplete
	{
		get
		{
			return permanentDataService.highestAmountOfAreasComplete;
		}
		private set
		{
			permanentDataService.highestAmountOfAreasComplete = value;
		}
	}
	
	public int moveCamera
	{
		get{return _moveCamera;}
		set
		{
			_moveCamera = value;
		}
	}
}
