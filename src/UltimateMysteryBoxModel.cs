using System;
using IoC;

/// <summary>
/// The ultimate mystery box earned by a daily challenge streak: whether one waits to be opened,
/// the prize drawn, each prize's odds and amount, and the eight treasures it can hold. The odds
/// are weights out of 1000, drawn as a number from minOdsForUltimateMysteryBox to
/// maxOdsForUltimateMysteryBox - 1.
/// </summary>
public class UltimateMysteryBoxModel
{
	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }

	public readonly int minOdsForUltimateMysteryBox = 1;
	public readonly int maxOdsForUltimateMysteryBox = 1001;

	/// <summary>
	/// Set when a streak earns the box; opened, and cleared, when the run ends.
	/// </summary>
	public bool ultimateMysteryBoxCollected;

	public UltimateMysteryBoxPrize ultimateMysteryBoxPrize;

	public UltimateMysteryBoxModel(){}

	public int GetOddsForUltimateMysteryBoxPrize(UltimateMysteryBoxPrize prize)
	{
		switch(prize)
		{
			case UltimateMysteryBoxPrize.CharacterTokenBamboo_3: return 60;
			case UltimateMysteryBoxPrize.CharacterTokenCutlass_3: return 60;
			case UltimateMysteryBoxPrize.Cutlasses_5: return 100;
			case UltimateMysteryBoxPrize.Cutlasses_10: return 60;
			case UltimateMysteryBoxPrize.Cutlasses_15: return 40;
			case UltimateMysteryBoxPrize.Coins_2500: return 120;
			case UltimateMysteryBoxPrize.Coins_5000: return 80;
			case UltimateMysteryBoxPrize.Coins_7500: return 50;
			case UltimateMysteryBoxPrize.Coins_10000: return 30;
			case UltimateMysteryBoxPrize.ScoreBonus_3: return 60;
			case UltimateMysteryBoxPrize.AreaSkip_3: return 60;
			case UltimateMysteryBoxPrize.Treasure_1: return 30;
			case UltimateMysteryBoxPrize.Treasure_2: return 30;
			case UltimateMysteryBoxPrize.Treasure_3: return 30;
			case UltimateMysteryBoxPrize.Treasure_4: return 30;
			case UltimateMysteryBoxPrize.Treasure_5: return 30;
			case UltimateMysteryBoxPrize.Treasure_6: return 30;
			case UltimateMysteryBoxPrize.Treasure_7: return 30;
			case UltimateMysteryBoxPrize.Treasure_8: return 30;
			case UltimateMysteryBoxPrize.Ruby_3: return 39;
			case UltimateMysteryBoxPrize.Coins_250000: return 1;
			default: return 0;
		}
	}

	/// <summary>
	/// The amount the current prize names, e.g. Cutlasses_10 gives 10; a treasure is one.
	/// </summary>
	public int GetUltimateMysteryBoxTypeValue()
	{
		switch(ultimateMysteryBoxPrize)
		{
			case UltimateMysteryBoxPrize.CharacterTokenBamboo_3: return 3;
			case UltimateMysteryBoxPrize.CharacterTokenCutlass_3: return 3;
			case UltimateMysteryBoxPrize.Cutlasses_5: return 5;
			case UltimateMysteryBoxPrize.Cutlasses_10: return 10;
			case UltimateMysteryBoxPrize.Cutlasses_15: return 15;
			case UltimateMysteryBoxPrize.Coins_2500: return 2500;
			case UltimateMysteryBoxPrize.Coins_5000: return 5000;
			case UltimateMysteryBoxPrize.Coins_7500: return 7500;
			case UltimateMysteryBoxPrize.Coins_10000: return 10000;
			case UltimateMysteryBoxPrize.ScoreBonus_3: return 3;
			case UltimateMysteryBoxPrize.AreaSkip_3: return 3;
			case UltimateMysteryBoxPrize.Ruby_3: return 3;
			case UltimateMysteryBoxPrize.Coins_250000: return 250000;
			default: return 1;
		}
	}

	/// <summary>
	/// Gives the treasure the prize names (Treasure_1 is the first UltimateMysteryBoxTreasure,
	/// Coffee, through Treasure_8, SunGlasses). False when the player already has it.
	/// </summary>
	public bool SetTreasureCollected(UltimateMysteryBoxPrize prize)
	{
		UltimateMysteryBoxTreasure treasure = (UltimateMysteryBoxTreasure)(prize - UltimateMysteryBoxPrize.Treasure_1);
		if(permanentDataService.GetDoesPlayerHaveTreasure(treasure))
		{
			return false;
		}
		permanentDataService.SetTreasureCollected(treasure);
		return true;
	}

	public int GetTreasuresOwnedCount()
	{
		int count = 0;
		foreach(UltimateMysteryBoxTreasure treasure in Enum.GetValues(typeof(UltimateMysteryBoxTreasure)))
		{
			if(permanentDataService.GetDoesPlayerHaveTreasure(treasure))
			{
				count++;
			}
		}
		return count;
	}
}
