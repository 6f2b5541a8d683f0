/*
 * Opens one owned mystery box by picking a prize at random from weighted bands. Each prize's odds
 * from the model extend a running total, and the prize whose band holds the roll is stored in the
 * model before the box screen opens. With no boxes left it shows the banner ad and moves on to the
 * level-up reward check.
 */
using System;
using Command;
using UnityEngine;
using IoC;

public class SelectMysteryBoxPrizeCommand : Command.ICommand
{
	[Inject]
	public MysteryBoxModel mysteryBoxModel { private get; set; }

	/// <summary>
	/// previousValue and random are shared by every band check during one CalculatePrize run.
	/// </summary>
	private MysteryBoxPrize prize;
	private int previousValue;
	private int random;
	
	public void Execute()
	{
		if (mysteryBoxModel.GetMysteryBoxAmount() > 0)
		{	
			// The box is spent before the prize is picked.
			mysteryBoxModel.DecreaseMysteryBoxAmount();
			
			// Pick Prize
			prize = new MysteryBoxPrize();
			previousValue = 0;
			// UnityEngine.Random.Range with int bounds excludes the maximum.
			random = UnityEngine.Random.Range(mysteryBoxModel.minOdsForMysteryBox, mysteryBoxModel.maxOdsForMysteryBox);
			CalculatePrize();
			
			// Broadcast prize
			mysteryBoxModel.mysteryBoxPrize = prize;
			// MysteryBoxMissionCommand reads this count.
			mysteryBoxModel.mysteryBoxPurchasedInMission++;

			Messenger.Broadcast(Notifications.HIDE_BANNER_AD);
			Messenger.Broadcast(Notifications.MYSTERY_BOX_SCREEN);
		}
		else
		{
			Messenger.Broadcast(Notifications.DISPLAY_BANNER_AD);
			Messenger.Broadcast(Notifications.CHECK_LEVEL_UP_REWARD);
		}
	}
	
	/// <summary>
	/// Calls run in a fixed order because each band starts where the previous one ended. If several
	/// bands contain the roll, the later call overwrites prize, so the last match wins. A roll in
	/// no band leaves prize at its new default.
	/// </summary>
	private void CalculatePrize()
	{
// The order needed for the calculation to be correct
		// Regular
		RegularPrize(MysteryBoxRegularType.CharacterTokenCutlass);
		RegularPrize(MysteryBoxRegularType.CharacterTokenBamboo);
		RegularPrize(MysteryBoxRegularType.CutlassPowerUp2);
		RegularPrize(MysteryBoxRegularType.CutlassPowerUp3);
		RegularPrize(MysteryBoxRegularType.CutlassPowerUp4);
		RegularPrize(MysteryBoxRegularType.CutlassPowerUp5);
		RegularPrize(MysteryBoxRegularType.Coins250);
		RegularPrize(MysteryBoxRegularType.Coins500);
		RegularPrize(MysteryBoxRegularType.Coins1000);
		RegularPrize(MysteryBoxRegularType.Coins1500);

		// Premium
		PremiumPrize(MysteryBoxPremiumType.ScoreBonusPowerUp);
		PremiumPrize(MysteryBoxPremiumType.AreaSkipPowerUp);
		PremiumPrize(MysteryBoxPremiumType.Coins2000);
		PremiumPrize(MysteryBoxPremiumType.Coins3000);
		PremiumPrize(MysteryBoxPremiumType.Coins4000);
		PremiumPrize(MysteryBoxPremiumType.Coins5000);
		PremiumPrize(MysteryBoxPremiumType.Ruby);

		// Grand Prize
		GrandPrize(MysteryBoxGrandPrizeType.Coins100000);
	}

	private void RegularPrize(MysteryBoxRegularType regularPrize)
	{
		int odd = mysteryBoxModel.GetOddsForMysteryBoxPrize(regularPrize);
		int compare = previousValue + odd;
		if (random > previousValue && random <= (previousValue + compare))
		{
			prize.type = MysteryBoxType.regular;
			prize.regular = regularPrize;
		}
		previousValue += odd;
	}

	private void PremiumPrize(MysteryBoxPremiumType premiumPrize)
	{
		// The band is (previousValue, previousValue + odd]; with odds 10 then 20 the bands are
		// (0,10] and (10,30], so a roll of 15 picks the second.
		int odd = mysteryBoxModel.GetOddsForMysteryBoxPrize(premiumPrize);
		int compare = previousValue + odd;
		if (random > previousValue && random <= (compare))
		{
			prize.type = MysteryBoxType.premium;
			prize.premium = premiumPrize;
		}
		previousValue += odd;
	}

	private void GrandPrize(MysteryBoxGrandPrizeType grandPrize)
	{
		int odd = mysteryBoxModel.GetOddsForMysteryBoxPrize(grandPrize);
		int compare = previousValue + odd;
		if (random > previousValue && random <= compare)
		{
			prize.type = MysteryBoxType.grandPrize;
			prize.grandPrize = grandPrize;
		}
		previousValue += odd;
	}
}
