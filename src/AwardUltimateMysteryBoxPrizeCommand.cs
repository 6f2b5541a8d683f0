/*
 * Grants the ultimate mystery box prize stored in the model. The amount is read once from the
 * model for the current prize, and the switch routes it to tokens, single-use power-ups, coins or
 * premium currency. Treasure prizes instead try to mark the treasure as collected and fall back to
 * an area-skip award.
 */
using IoC;
using UnityEngine;
using Command;

public class AwardUltimateMysteryBoxPrizeCommand : Command.ICommand
{
	[Inject]
	public UltimateMysteryBoxModel ultimateMysteryBoxModel { private get; set; }
	[Inject]
	public UnlockTokenModel characterTokenModel { private get; set; }
	[Inject]
	public PowerUpSingleUseModel powerUpSingleUseModel { private get; set; }
	[Inject]
	public CoinsModel coinsModel { private get; set; }
	[Inject]
	public PremiumCurrencyModel premiumCurrencyModel { private get; set; }

	public void Execute()
	{
		AwardPrize();	
	}
	
	private void AwardPrize()
	{
		UltimateMysteryBoxPrize prize = ultimateMysteryBoxModel.ultimateMysteryBoxPrize;

		// GetUltimateMysteryBoxTypeValue takes no argument, so it reads the prize currently stored
		// in the model; it must run before anything changes that prize.
		int totalAmount = ultimateMysteryBoxModel.GetUltimateMysteryBoxTypeValue();
		switch(prize)
		{
		// Character
		case UltimateMysteryBoxPrize.CharacterTokenBamboo_3:		characterTokenModel.IncreaseCharacterTokens(UnlockToken.BambooToken, totalAmount); 	break;
		case UltimateMysteryBoxPrize.CharacterTokenCutlass_3:		characterTokenModel.IncreaseCharacterTokens(UnlockToken.CutlassToken, totalAmount); 	break;

		// Cutlass
		case UltimateMysteryBoxPrize.Cutlasses_5:					powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.Cutlas, totalAmount);	break;
		case UltimateMysteryBoxPrize.Cutlasses_10:					powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.Cutlas, totalAmount);	break;
		case UltimateMysteryBoxPrize.Cutlasses_15:					powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.Cutlas, totalAmount);	break;
		
		// Coins
		case UltimateMysteryBoxPrize.Coins_2500: 					coinsModel.IncreaseUserCoinAmount(totalAmount);break;
		case UltimateMysteryBoxPrize.Coins_5000: 					coinsModel.IncreaseUserCoinAmount(totalAmount);break;
		case UltimateMysteryBoxPrize.Coins_7500: 					coinsModel.IncreaseUserCoinAmount(totalAmount);break;
		case UltimateMysteryBoxPrize.Coins_10000: 					coinsModel.IncreaseUserCoinAmount(totalAmount);break;

		// Bonus
		case UltimateMysteryBoxPrize.ScoreBonus_3: 					powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.ScoreBonus, totalAmount);break;
		
		// Area Skip
		case UltimateMysteryBoxPrize.AreaSkip_3: 					powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.AreaSkip, totalAmount);break;
		
		// Ruby
		case UltimateMysteryBoxPrize.Ruby_3: 						premiumCurrencyModel.IncreasePlayerPremiumCurrency(totalAmount);break;

		// Treasure
		case UltimateMysteryBoxPrize.Treasure_1: 					AwardTreasure(prize);break;
		// Treasure cases ignore totalAmount and pass the prize on, because the amount they grant
		// depends on whether the treasure is new.
		case UltimateMysteryBoxPrize.Treasure_2: 					AwardTreasure(prize);break;
		case UltimateMysteryBoxPrize.Treasure_3: 					AwardTreasure(prize);break;
		case UltimateMysteryBoxPrize.Treasure_4: 					AwardTreasure(prize);break;
		case UltimateMysteryBoxPrize.Treasure_5: 					AwardTreasure(prize);break;
		case UltimateMysteryBoxPrize.Treasure_6: 					AwardTreasure(prize);break;
		case UltimateMysteryBoxPrize.Treasure_7: 					AwardTreasure(prize);break;
		case UltimateMysteryBoxPrize.Treasure_8: 					AwardTreasure(prize);break;
		case UltimateMysteryBoxPrize.Coins_250000: 					coinsModel.IncreaseUserCoinAmount(totalAmount);break;
		
		}
	}
	
	/// <summary>
	/// When SetTreasureCollected returns false, the stored prize is overwritten with AreaSkip_3 and
	/// its amount is read again, so any later reader of the model sees AreaSkip_3 rather than the
	/// treasure.
	/// </summary>
	private void AwardTreasure(UltimateMysteryBoxPrize prize)
	{
		bool collectedTreasure = ultimateMysteryBoxModel.SetTreasureCollected(prize);
		if (!collectedTreasure)
		{
			ultimateMysteryBoxModel.ultimateMysteryBoxPrize = UltimateMysteryBoxPrize.AreaSkip_3;
			// This is recomputed after the reassignment because the value depends on the prize now
			// stored.
			int amount = ultimateMysteryBoxModel.GetUltimateMysteryBoxTypeValue();
			powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.AreaSkip, amount);
		}
	}

}
