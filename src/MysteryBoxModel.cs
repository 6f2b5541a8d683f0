using IoC;

/// <summary>
/// Mystery boxes waiting to be opened, the prize drawn for the open box, and each prize's odds and
/// amount. The odds are weights out of 1000, drawn by SelectMysteryBoxPrizeCommand as a number from
/// minOdsForMysteryBox to maxOdsForMysteryBox - 1.
/// </summary>
public class MysteryBoxModel
{
	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	public readonly int minOdsForMysteryBox = 1;
	public readonly int maxOdsForMysteryBox = 1001;

	public MysteryBoxPrize mysteryBoxPrize;

	/// <summary>
	/// Boxes bought or picked up and not opened yet.
	/// </summary>
	private int mysteryBoxAmount;

	public MysteryBoxModel(){}

	/// <summary>
	/// Boxes opened since the mission set started, kept with the other mission counters.
	/// </summary>
	public int mysteryBoxPurchasedInMission
	{
		get
		{
			return permanentDataService.mysteryBoxPurchasedInMission;
		}
		set
		{
			permanentDataService.mysteryBoxPurchasedInMission = value;
		}
	}

	public int GetMysteryBoxAmount()
	{
		return mysteryBoxAmount;
	}

	public void IncreaseMysteryBoxAmount()
	{
		mysteryBoxAmount++;
	}

	public void DecreaseMysteryBoxAmount()
	{
		mysteryBoxAmount--;
	}

	/// <summary>
	/// Regular prizes take 850 of the 1000.
	/// </summary>
	public int GetOddsForMysteryBoxPrize(MysteryBoxRegularType prize)
	{
		switch(prize)
		{
			case MysteryBoxRegularType.CharacterTokenCutlass: return 50;
			case MysteryBoxRegularType.CharacterTokenBamboo: return 50;
			case MysteryBoxRegularType.CutlassPowerUp2: return 120;
			case MysteryBoxRegularType.CutlassPowerUp3: return 80;
			case MysteryBoxRegularType.CutlassPowerUp4: return 50;
			case MysteryBoxRegularType.CutlassPowerUp5: return 30;
			case MysteryBoxRegularType.Coins250: return 200;
			case MysteryBoxRegularType.Coins500: return 150;
			case MysteryBoxRegularType.Coins1000: return 80;
			case MysteryBoxRegularType.Coins1500: return 40;
			default: return 0;
		}
	}

	/// <summary>
	/// Premium prizes take 149 of the 1000.
	/// </summary>
	public int GetOddsForMysteryBoxPrize(MysteryBoxPremiumType prize)
	{
		switch(prize)
		{
			case MysteryBoxPremiumType.ScoreBonusPowerUp: return 30;
			case MysteryBoxPremiumType.AreaSkipPowerUp: return 30;
			case MysteryBoxPremiumType.Coins2000: return 30;
			case MysteryBoxPremiumType.Coins3000: return 25;
			case MysteryBoxPremiumType.Coins4000: return 15;
			case MysteryBoxPremiumType.Coins5000: return 9;
			case MysteryBoxPremiumType.Ruby: return 10;
			default: return 0;
		}
	}

	/// <summary>
	/// The grand prize takes 1 of the 1000.
	/// </summary>
	public int GetOddsForMysteryBoxPrize(MysteryBoxGrandPrizeType prize)
	{
		switch(prize)
		{
			case MysteryBoxGrandPrizeType.Coins100000: return 1;
			default: return 0;
		}
	}

	/// <summary>
	/// The amount the prize names: tokens and cutlasses by count, coins by value.
	/// </summary>
	public int GetMysteryBoxTypeValue(MysteryBoxRegularType prize)
	{
		switch(prize)
		{
			case MysteryBoxRegularType.CharacterTokenCutlass: return 1;
			case MysteryBoxRegularType.CharacterTokenBamboo: return 1;
			case MysteryBoxRegularType.CutlassPowerUp2: return 2;
			case MysteryBoxRegularType.CutlassPowerUp3: return 3;
			case MysteryBoxRegularType.CutlassPowerUp4: return 4;
			case MysteryBoxRegularType.CutlassPowerUp5: return 5;
			case MysteryBoxRegularType.Coins250: return 250;
			case MysteryBoxRegularType.Coins500: return 500;
			case MysteryBoxRegularType.Coins1000: return 1000;
			case MysteryBoxRegularType.Coins1500: return 1500;
			default: return 0;
		}
	}

	public int GetMysteryBoxTypeValue(MysteryBoxPremiumType prize)
	{
		switch(prize)
		{
			case MysteryBoxPremiumType.ScoreBonusPowerUp: return 1;
			case MysteryBoxPremiumType.AreaSkipPowerUp: return 1;
			case MysteryBoxPremiumType.Coins2000: return 2000;
			case MysteryBoxPremiumType.Coins3000: return 3000;
			case MysteryBoxPremiumType.Coins4000: return 4000;
			case MysteryBoxPremiumType.Coins5000: return 5000;
			case MysteryBoxPremiumType.Ruby: return 1;
			default: return 0;
		}
	}

	public int GetMysteryBoxTypeValue(MysteryBoxGrandPrizeType prize)
	{
		switch(prize)
		{
			case MysteryBoxGrandPrizeType.Coins100000: return 100000;
			default: return 0;
		}
	}
}
