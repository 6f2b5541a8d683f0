/// <summary>
/// On injection, builds SetUpPlayerGunsCommand through the command factory and runs it once to fill
/// PlayerGunModel with six guns. For each gun the command reads the name and special ability from
/// the model and adds a prefab path, profile sprite, payment type and price. Create then stores a
/// PlayerGun whose ownership is read from saved data unless it is forced.
/// </summary>
public class PlayerGunController : IoC.IInitialize
{
  [IoC.Inject] public Command.ICommandFactory commandFactory{ private get; set; } 

	public PlayerGunController()
	{
	}
	
	public void OnInject()
	{
		BuildCommands();
	}
	
	private void BuildCommands()
	{
		Command.ICommand command;
		
		command = commandFactory.Build<SetUpPlayerGunsCommand>();
		command.Execute();
	}
}

/// <summary>
/// Unlike the cutlass setup, guns carry no description, so only the name and special ability are
/// read from the model.
/// </summary>
public class SetUpPlayerGunsCommand : Command.ICommand
{
	[IoC.Inject] public PlayerGunModel model {private get; set;} 

  [IoC.Inject] public IPermanentDataService permanentDataService {private get; set;}

	public SetUpPlayerGunsCommand()
	{
	}
	
	public void Execute()
	{
		//Adding Pistol
		PlayerGunType type = PlayerGunType.Pistol;
		string resourceName16 = "Prefabs/PlayerGuns/CP_HER_Pistol";
		string profileSpriteString16 = "PG_01";
		string name = model.GetName( type );
		string specialAbility1 = model.GetSpecialAbility( type );
		InternalPaymentType paymentType16 = InternalPaymentType.Other;
		int cost16 = 0;

		// Pistol alone passes true for isOwnedOverride, so it is owned from the start at cost 0.
		Create( resourceName16, profileSpriteString16, PlayerGunType.Pistol, name, specialAbility1, paymentType16, cost16, true );

		// Create Softcurrency items
		
		type = PlayerGunType.Banana;
		string resourceName1 = "Prefabs/PlayerGuns/CP_HER_BananaGun";
		string profileSpriteString1 = "PG_04";
		// name and specialAbility1 are reused for every gun; each Create call passes the enum
		// literal that matches the type just looked up.
		name = model.GetName( type );
		specialAbility1 = model.GetSpecialAbility( type );
		// Soft-currency guns are Banana at 10000 and VideoCamera at 15000; the premium ones below
		// cost 10, 10 and 15.
		InternalPaymentType paymentType1 = InternalPaymentType.SoftCurrency;
		int cost1 = 10000;
		
		Create( resourceName1, profileSpriteString1, PlayerGunType.Banana, name, specialAbility1, paymentType1, cost1 );
		
		type = PlayerGunType.VideoCamera;
		string resourceName3 = "Prefabs/PlayerGuns/CP_HER_VideoCamera";
		string profileSpriteString3 = "PG_03";
		name = model.GetName( type );
		specialAbility1 = model.GetSpecialAbility( type );
		InternalPaymentType paymentType3 = InternalPaymentType.SoftCurrency;
		int cost3 = 15000;
		
		Create( resourceName3, profileSpriteString3, PlayerGunType.VideoCamera, name, specialAbility1, paymentType3, cost3 );
		

		//Create new gunss.
		type = PlayerGunType.Hairdryer;
		string resourceName4 = "Prefabs/PlayerGuns/CP_HER_Hairdryer";
		string profileSpriteString4 = "PG_02";
		name = model.GetName( type );
		specialAbility1 = model.GetSpecialAbility( type );
		InternalPaymentType paymentType4 = InternalPaymentType.PremiumCurrency;
		int cost4 = 10;
		
		Create( resourceName4, profileSpriteString4, PlayerGunType.Hairdryer, name, specialAbility1, paymentType4, cost4 );
		
		type = PlayerGunType.WaterPistol;
		string resourceName5 = "Prefabs/PlayerGuns/CP_HER_WaterPistol";
		string profileSpriteString5 = "PG_05";
		name = model.GetName( type );
		specialAbility1 = model.GetSpecialAbility( type );
		InternalPaymentType paymentType5 = InternalPaymentType.PremiumCurrency;
		int cost5 = 10;
		
		Create( resourceName5, profileSpriteString5, PlayerGunType.WaterPistol, name, specialAbility1, paymentType5, cost5 );

		type = PlayerGunType.RayGun;
		string resourceName7 = "Prefabs/PlayerGuns/CP_HER_RayGun";
		string profileSpriteString7 = "PG_06";
		name = model.GetName( type );
		specialAbility1 = model.GetSpecialAbility( type );
		InternalPaymentType paymentType7 = InternalPaymentType.PremiumCurrency;
		int cost7 = 15;
		
		Create( resourceName7, profileSpriteString7, PlayerGunType.RayGun, name, specialAbility1, paymentType7, cost7 );

	}
	
	/// <summary>
	/// No call above passes token, so every gun gets UnlockToken.None. With isOwnedOverride false,
	/// ownership falls to permanentDataService.GetPlayerGunOwned.
	/// </summary>
	private void Create(string resource, string profileResource, PlayerGunType type, string name, string specialAbility, InternalPaymentType paymentType, int cost, bool isOwnedOverride = false, UnlockToken token = UnlockToken.None)
	{
		PlayerGun playerGun = new PlayerGun();
		
		playerGun.resource = resource;
		playerGun.profileResource = profileResource;
		playerGun.type = type;
		
		playerGun.name = name;
		playerGun.specialAbility = specialAbility;
		
		playerGun.paymentType = paymentType;
		playerGun.isOwned = isOwnedOverride ? true : permanentDataService.GetPlayerGunOwned(type);	
		playerGun.defaultCost = cost;
		playerGun.unlockToken = token;

		model.AddPlayerGun(playerGun);
	}
}
