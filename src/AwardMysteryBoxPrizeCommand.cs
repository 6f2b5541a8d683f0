/*
 * Grants the mystery box prize already stored in the model, dispatching on its tier (regular,
 * premium, grand) and then on the prize kind. Each award asks the model for the amount tied to
 * that prize kind and adds it to the token, single-use power-up, coin or premium currency model.
 */
using UnityEngine;
using Command;
using IoC;

public class AwardMysteryBoxPrizeCommand : Command.ICommand
{
	[Inject]
	public MysteryBoxModel mysteryBoxModel { private get; set; }
	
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
		// Award prize
		MysteryBoxType type = mysteryBoxModel.mysteryBoxPrize.type;
		// A type that matches no case awards nothing.
		switch(type)
		{
		case MysteryBoxType.regular: RegularPrize(); break;
		case MysteryBoxType.premium: PermiumPrize(); break;
		case MysteryBoxType.grandPrize: GrandPrize(); break;
		}
	}
	
	private void RegularPrize()
	{
		// The amount comes from GetMysteryBoxTypeValue, not from the enum name; Coins250 grants
		// whatever the model returns for it.
		MysteryBoxRegularType regularPrize = mysteryBoxModel.mysteryBoxPrize.regular;
		int amount = mysteryBoxModel.GetMysteryBoxTypeValue(regularPrize);

		switch(regularPrize)
		{
		case MysteryBoxRegularType.CharacterTokenCutlass: characterTokenModel.IncreaseCharacterTokens(UnlockToken.CutlassToken, amount); break;
		case MysteryBoxRegularType.CharacterTokenBamboo:  characterTokenModel.IncreaseCharacterTokens(UnlockToken.BambooToken, amount); break;
		// All four cutlass kinds raise the same Cutlas single-use count and differ only in the
		// amount the model gives each.
		case MysteryBoxRegularType.CutlassPowerUp2:		  powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.Cutlas, amount); break;
		case MysteryBoxRegularType.CutlassPowerUp3:		  powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.Cutlas, amount); break;
		case MysteryBoxRegularType.CutlassPowerUp4:		  powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.Cutlas, amount); break;
		case MysteryBoxRegularType.CutlassPowerUp5:	      powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.Cutlas, amount); break;
		case MysteryBoxRegularType.Coins250:				  coinsModel.IncreaseUserCoinAmount(amount);	break;
		case MysteryBoxRegularType.Coins500:				  coinsModel.IncreaseUserCoinAmount(amount);	break;
		case MysteryBoxRegularType.Coins1000:				  coinsModel.IncreaseUserCoinAmount(amount);	break;
		case MysteryBoxRegularType.Coins1500:				  coinsModel.IncreaseUserCoinAmount(amount);	break;
		}
	}

	private void PermiumPrize()
	{
		// Only the premium field of the prize is read, so it must have been set along with the
		// premium type.
		MysteryBoxPremiumType premiumPrize = mysteryBoxModel.mysteryBoxPrize.premium;
		int amount = mysteryBoxModel.GetMysteryBoxTypeValue(premiumPrize);
		switch(premiumPrize)
		{
		case MysteryBoxPremiumType.AreaSkipPowerUp:  powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.AreaSkip, amount); break;
		case MysteryBoxPremiumType.ScoreBonusPowerUp: powerUpSingleUseModel.IncreaseSingleUseAmount(PowerUpSingleUse.ScoreBonus, amount); break;
		case MysteryBoxPremiumType.Coins2000:		 coinsModel.IncreaseUserCoinAmount(amount);	break;
		case MysteryBoxPremiumType.Coins3000:		 coinsModel.IncreaseUserCoinAmount(amount);	break;
		case MysteryBoxPremiumType.Coins4000:		 coinsModel.IncreaseUserCoinAmount(amount);	break;
		case MysteryBoxPremiumType.Coins5000:		 coinsModel.IncreaseUserCoinAmount(amount);	break;
		// Ruby is the only prize in this tier that adds premium currency.
		case MysteryBoxPremiumType.Ruby:				premiumCurrencyModel.IncreasePlayerPremiumCurrency(amount);	break;
		}
	}

	private void GrandPrize()
	{
		MysteryBoxGrandPrizeType grandPrize = mysteryBoxModel.mysteryBoxPrize.grandPrize;
		// Coins100000 is the only grand prize handled; any other value grants nothing.
		int amount = mysteryBoxModel.GetMysteryBoxTypeValue(grandPrize);
		switch(grandPrize)
		{
		case MysteryBoxGrandPrizeType.Coins100000: coinsModel.IncreaseUserCoinAmount(amount);	break;
		}
	}
}
