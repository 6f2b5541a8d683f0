/// <summary>
/// Fills PlayerCutlassModel with the cutlass catalogue as soon as the controller is injected:
/// OnInject builds SetUpPlayerCutlassCommand through the command factory and runs it once. The
/// command reads each cutlass's display text from the model and pairs it with a prefab path, a
/// profile sprite name, a payment type and a price. Create turns each set into a PlayerCutlass
/// whose ownership comes from saved data unless the call forces it, and adds it back to the model.
/// </summary>
public class PlayerCutlassController : IoC.IInitialize
{
  [IoC.Inject] public Command.ICommandFactory commandFactory{ private get; set; } 

	public PlayerCutlassController()
	{
	}
	
	public void OnInject()
	{
		BuildCommands();
	}
	
	private void BuildCommands()
	{
		Command.ICommand command;
		
		command = commandFactory.Build<SetUpPlayerCutlassCommand>();
		command.Execute();
	}
}

/// <summary>
/// Reads name, description and special ability from model for every cutlass, so the model must
/// already hold that text when Execute runs; the finished entries go back through AddPlayerCutlass.
/// </summary>
public class SetUpPlayerCutlassCommand : Command.ICommand
{
	[IoC.Inject] public PlayerCutlassModel model {private get; set;} 

  [IoC.Inject] public IPermanentDataService permanentDataService {private get; set;}

	public SetUpPlayerCutlassCommand()
	{
	}
	
	/// <summary>
	/// Adds eleven entries, in this order: Wooden, Trident, FishingRod, Telescope, Ukelele,
	/// RollingPin, Steal, Candy, Samuri, Legend, then Hammer.
	/// </summary>
	public void Execute()
	{
		//Adding Wooden cutlass
		PlayerCutlassType type = PlayerCutlassType.Wooden;
		string resourceName16 = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_02";
		string profileSpriteString5 = "SWO_01";
		// The local type is reused to look up text for each entry, while each Create call passes
		// the enum literal again; keep the two matching when adding an entry.
		string name = model.GetName( type );
		string description1 = model.GetDescription( type );
		string specialAbility1 = model.GetSpecialAbility( type );
		InternalPaymentType paymentType16 = InternalPaymentType.Other;
		int cost16 = 0;

		// Wooden is the only cutlass passed true for isOwnedOverride, so it is owned whatever the
		// saved data says, at cost 0.
		Create( resourceName16, profileSpriteString5, PlayerCutlassType.Wooden, name, description1, specialAbility1, paymentType16, cost16, true );

		// Create trident/utensils
		
		type = PlayerCutlassType.Trident;
		string resourceName6 = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_09";
		string profileSpriteString6 = "SWO_09";
		name = model.GetName( type );
		description1 = model.GetDescription( type );
		specialAbility1 = model.GetSpecialAbility( type );
		// Premium-currency prices here are small counts (15, 15, 30, 25, 25), while the
		// soft-currency ones further down are 10000, 15000 and 30000.
		InternalPaymentType paymentType6 = InternalPaymentType.PremiumCurrency;
		int cost6 = 15;
		
		Create( resourceName6, profileSpriteString6, PlayerCutlassType.Trident, name, description1, specialAbility1, paymentType6, cost6 );
		
		type = PlayerCutlassType.FishingRod;
		string resourceName1 = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_10";
		string profileSpriteString1 = "SWO_10";
		name = model.GetName( type );
		description1 = model.GetDescription( type );
		specialAbility1 = model.GetSpecialAbility( type );
		InternalPaymentType paymentType1 = InternalPaymentType.PremiumCurrency;
		int cost1 = 15;

		Create( resourceName1, profileSpriteString1, PlayerCutlassType.FishingRod, name, description1, specialAbility1, paymentType1, cost1 );

		type = PlayerCutlassType.Telescope;
		string resourceName8 = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_08";
		string profileSpriteString8 = "SWO_08";
		name = model.GetName( type );
		string description8 = model.GetDescription( type );
		string specialAbility8 = model.GetSpecialAbility( type );
		InternalPaymentType paymentType8 = InternalPaymentType.PremiumCurrency;
		int cost8 = 30;
		
		Create( resourceName8, profileSpriteString8, PlayerCutlassType.Telescope, name, description8, specialAbility8, paymentType8, cost8 );

		//Create new cutlassess.
		type = PlayerCutlassType.Ukelele;
		string resourceName3 = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_06";
		string profileSpriteString3 = "SWO_06";
		name = model.GetName( type );
		string description3 = model.GetDescription( type );
		string specialAbility3 = model.GetSpecialAbility( type );
		InternalPaymentType paymentType3 = InternalPaymentType.PremiumCurrency;
		int cost3 = 25;
		
		Create( resourceName3, profileSpriteString3, PlayerCutlassType.Ukelele, name, description3, specialAbility3, paymentType3, cost3 );
		
		type = PlayerCutlassType.RollingPin;
		string resourceName7 = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_07";
		string profileSpriteString7 = "SWO_07";
		name = model.GetName( type );
		string description7 = model.GetDescription( type );
		string specialAbility7 = model.GetSpecialAbility( type );
		InternalPaymentType paymentType7 = InternalPaymentType.PremiumCurrency;
		int cost7 = 25;
		
		Create( resourceName7, profileSpriteString7, PlayerCutlassType.RollingPin, name, description7, specialAbility7, paymentType7, cost7 );
		
		// Create the Soft currency cutlasses
		type = PlayerCutlassType.Steal;
		string resourceName9 = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_01";
		// Steal pairs sprite SWO_02 with prefab CP_HER_Cutlass_01, so sprite and prefab suffixes
		// need not match.
		string profileSpriteString9 = "SWO_02";
		name = model.GetName( type );
		string description9 = model.GetDescription( type );
		string specialAbility9 = model.GetSpecialAbility( type );
		InternalPaymentType paymentType9 = InternalPaymentType.SoftCurrency;
		int cost9 = 10000;

		Create( resourceName9, profileSpriteString9, PlayerCutlassType.Steal, name, description9, specialAbility9, paymentType9, cost9 );
		
		type = PlayerCutlassType.Candy;
		string resourceName10 = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_03";
		string profileSpriteString10 = "SWO_03";
		name = model.GetName( type );
		string description10 = model.GetDescription( type );
		string specialAbility10 = model.GetSpecialAbility( type );
		InternalPaymentType paymentType10 = InternalPaymentType.SoftCurrency;
		int cost10 = 15000;

		Create( resourceName10, profileSpriteString10, PlayerCutlassType.Candy, name, description10, specialAbility10, paymentType10, cost10 );
		
		type = PlayerCutlassType.Samuri;
		string resourceName11 = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_04";
		string profileSpriteString11 = "SWO_04";
		name = model.GetName( type );
		string description11 = model.GetDescription( type );
		string specialAbility11 = model.GetSpecialAbility( type );
		InternalPaymentType paymentType11 = InternalPaymentType.SoftCurrency;
		int cost11 = 30000;

		Create( resourceName11, profileSpriteString11, PlayerCutlassType.Samuri, name, description11, specialAbility11, paymentType11, cost11 );

		//Adding the rare cutlassess here
		type = PlayerCutlassType.Legend;
		string resourceName2 = "Prefabs/PlayerCutlasses/CP_HER_Cutlass_05";
		string profileSpriteString2 = "SWO_05";
		name = model.GetName( type );
		string description2 = model.GetDescription( type );
		string specialAbility2 = model.GetSpecialAbility( type );
		InternalPaymentType paymentType2 = InternalPaymentType.UnlockToken;
		int cost2 = 75;
		
		// Legend is priced in unlock tokens: payment type UnlockToken, cost 75, token
		// CutlassToken. The false is passed only to reach the token parameter, which leaves
		// ownership to saved data.
		Create( resourceName2, profileSpriteString2, PlayerCutlassType.Legend, name, description2, specialAbility2, paymentType2, cost2, false, UnlockToken.CutlassToken );

		//Adding the hammer
		string resourceName17 = "Prefabs/PlayerCutlasses/CP_HER_Hammer";
		// The hammer gets empty strings for its sprite and text instead of model lookups, and
		// costs 0 under Other. It is not forced owned, so its isOwned comes from saved data like
		// the rest.
		string profileSpriteString17 = "";
		string name12 = "";
		string description12 = "";
		string specialAbility12 = "";
		InternalPaymentType paymentType17 = InternalPaymentType.Other;
		int cost17 = 0;
		
		Create( resourceName17, profileSpriteString17, PlayerCutlassType.Hammer, name12, description12, specialAbility12, paymentType17, cost17 );
	}
	
	/// <summary>
	/// Copies each argument onto a new PlayerCutlass and adds it to the model. isOwnedOverride and
	/// token default to false and None, so most callers pass only the first eight arguments.
	/// </summary>
	private void Create(string resource, string profileResource, PlayerCutlassType type, string name, string description, string specialAbility, InternalPaymentType paymentType, int cost, bool isOwnedOverride = false, UnlockToken token = UnlockToken.None)
	{
		PlayerCutlass playerCutlass = new PlayerCutlass();
	
		playerCutlass.resource = resource;
		playerCutlass.profileResource = profileResource;
		playerCutlass.type = type;

		playerCutlass.name = name;
		playerCutlass.description = description;
		playerCutlass.specialAbility = specialAbility;

		playerCutlass.paymentType = paymentType;
		// When isOwnedOverride is false, ownership is read per type from permanentDataService at
		// the moment this command runs.
		playerCutlass.isOwned = isOwnedOverride ? true : permanentDataService.GetPlayerCutlassOwned(type);	
		playerCutlass.defaultCost = cost;
		playerCutlass.unlockToken = token;
		model.AddPlayerCutlass(playerCutlass);
	}
}
