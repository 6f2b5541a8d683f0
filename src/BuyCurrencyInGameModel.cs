using IoC;

/// <summary>
/// Which in-game screen started the current purchase, so the not-enough-currency screens and the
/// purchase alert know where to return; and the lifetime count of chest splats, saved through the
/// permanent data service.
/// </summary>
public class BuyCurrencyInGameModel
{
	public BuyCurrencyInGame buyCurrencyInGame = BuyCurrencyInGame.None;

	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	public int chestSplatCount
	{
		get
		{
			return permanentDataService.chestSplatCount;
		}
		set
		{
			permanentDataService.chestSplatCount = value;
		}
	}
}
