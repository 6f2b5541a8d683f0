/*
 * After a game ends, opens the ultimate mystery box if one has been collected. It picks one prize
 * from weighted bands built in a fixed order, stores it in the model and shows the ultimate box
 * screen. Otherwise it hands control on to the regular mystery box check.
 */
using System;
using Command;
using UnityEngine;
using IoC;

public class SelectUltimateMysteryBoxPrizeCommand : Command.ICommand
{
	[Inject]
	public UltimateMysteryBoxModel ultimateMysteryBoxModel { private get; set; }
	
	private UltimateMysteryBoxPrize prize;
	private int previousValue;
	private int random;
	
	public void Execute()
	{
		if (ultimateMysteryBoxModel.ultimateMysteryBoxCollected)
		{
			// Clearing the flag first means each collected box yields one prize.
			ultimateMysteryBoxModel.ultimateMysteryBoxCollected = false;
		
			previousValue = 0;
			random = UnityEngine.Random.Range(ultimateMysteryBoxModel.minOdsForUltimateMysteryBox, ultimateMysteryBoxModel.maxOdsForUltimateMysteryBox);
			// prize is not reset before this, so a roll that matches no band keeps the previous
			// run's value, or the enum default on the first run.
			CalculatePrize();
			ultimateMysteryBoxModel.ultimateMysteryBoxPrize = prize;
			
			Messenger.Broadcast(Notifications.HIDE_BANNER_AD);
			Messenger.Broadcast(Notifications.ULTIMATE_MYSTERY_BOX_SCREEN);
		}
		else
		{
			Messenger.Broadcast(Notifications.DISPLAY_BANNER_AD);
			// Starts the regular box flow handled by SelectMysteryBoxPrizeCommand.
			Messenger.Broadcast(Notifications.CHECK_MYSTERY_BOX);
		}
		
	}
	
	private void CalculatePrize()
	{
		Calculate(UltimateMysteryBoxPrize.CharacterTokenBamboo_3);
		Calculate(UltimateMysteryBoxPrize.CharacterTokenCutlass_3);
		Calculate(UltimateMysteryBoxPrize.Cutlasses_5);
		Calculate(UltimateMysteryBoxPrize.Cutlasses_10);
		Calculate(UltimateMysteryBoxPrize.Cutlasses_15);
		Calculate(UltimateMysteryBoxPrize.Coins_2500);
		Calculate(UltimateMysteryBoxPrize.Coins_5000);
		Calculate(UltimateMysteryBoxPrize.Coins_7500);
		Calculate(UltimateMysteryBoxPrize.Coins_10000);
		Calculate(UltimateMysteryBoxPrize.ScoreBonus_3);
		Calculate(UltimateMysteryBoxPrize.AreaSkip_3);
		Calculate(UltimateMysteryBoxPrize.Treasure_1);
		Calculate(UltimateMysteryBoxPrize.Treasure_2);
		Calculate(UltimateMysteryBoxPrize.Treasure_3);
		Calculate(UltimateMysteryBoxPrize.Treasure_4);
		Calculate(UltimateMysteryBoxPrize.Treasure_5);
		Calculate(UltimateMysteryBoxPrize.Treasure_6);
		Calculate(UltimateMysteryBoxPrize.Treasure_7);
		Calculate(UltimateMysteryBoxPrize.Treasure_8);
		Calculate(UltimateMysteryBoxPrize.Ruby_3);
		Calculate(UltimateMysteryBoxPrize.Coins_250000);
	}

	/// <summary>
	/// Each call moves previousValue past this prize's odds; when more than one band holds the
	/// roll, the last one checked wins.
	/// </summary>
	private void Calculate(UltimateMysteryBoxPrize currentPrize)
	{
		int odd = ultimateMysteryBoxModel.GetOddsForUltimateMysteryBoxPrize(currentPrize);
		int compare = previousValue + odd;
		if (random > previousValue && random <= (previousValue + compare))
		{
			prize = currentPrize;
		}
		previousValue += odd;
	}
}
