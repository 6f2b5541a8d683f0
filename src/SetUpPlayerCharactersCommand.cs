/// <summary>
/// Fills PlayerCharactersModel with the playable characters. Execute looks up each character's
/// name, description and special ability from the model, then sets a prefab path, a profile sprite,
/// a payment type and a price. It hands these to Create, which builds a PlayerCharacter, takes its
/// ownership from the override or from saved data, and adds it to the model in call order. Eric is
/// the only character passed true for isOwnedOverride. Bear's price depends on a BuildVersion
/// platform check.
/// </summary>
public class SetUpPlayerCharactersCommand : Command.ICommand 
{
  [IoC.Inject] public PlayerCharactersModel model {private get; set;} 
  [IoC.Inject] public IPermanentDataService permanentDataService {private get; set;}

	public SetUpPlayerCharactersCommand()
	{
	}
	
	/// <summary>
	/// Adds sixteen characters: Eric and Bear free unless the platform check changes Bear, eight
	/// for premium currency, five for soft currency, and Bamboo for unlock tokens.
	/// </summary>
	public void Execute()
	{
		//Adding Eric
		PlayerCharacterType type = PlayerCharacterType.erric;
		string playerResource = "Prefabs/PlayerCharacters/CH_HER_EricPirate";
		string profileSpriteString = "CHA_Eric";
		// Each block uses its own numbered locals, and Create receives either the local type or
		// the enum literal; both name the same character within a block.
		string name = model.GetName( type );
		string citizenDescription = model.GetDescription( type );
		string specialAbility = model.GetSpecialAbility( type );
		// Other with cost 0 is the pairing used for the free entries.
		InternalPaymentType paymentType = InternalPaymentType.Other;
		int cost = 0;
	
		// true lands in isOwnedOverride, so Eric is owned regardless of saved data.
		Create(playerResource, profileSpriteString, type, name, citizenDescription, specialAbility, paymentType, cost, true);
		
		//Adding Bear
		PlayerCharacterType type1 = PlayerCharacterType.bear;
		string playerResource1 = "Prefabs/PlayerCharacters/CH_HER_Bear";
		string profileSpriteString1 = "CHA_Bear";
		string name1 = model.GetName( type1 );
		string citizenDescription1 = model.GetDescription( type1 );
		string specialAbility1 = model.GetSpecialAbility( type1 );
		InternalPaymentType paymentType1 = InternalPaymentType.Other;
		int cost1 = 0;


		bool socialLikeToUnlock = false;
		bool isOwned = true;

		// When the BuildVersion platform check passes, Bear switches from a free Other entry to
		// 5000 soft currency.
		if (BuildVersion.IsTencentPlatform())
		{
			paymentType1 = InternalPaymentType.SoftCurrency;
			cost1 = 5000;
			isOwned = false;
		}
	
		// Bear's text still comes from the model in both cases; only payment type, price and
		// isOwned differ between them.
		Create(playerResource1, profileSpriteString1, PlayerCharacterType.bear, name1, citizenDescription1, specialAbility1, 
		       paymentType1, cost1, socialLikeToUnlock, isOwned);

		//Adding Wolf
		PlayerCharacterType type2 = PlayerCharacterType.wolf;
		string playerResource2 = "Prefabs/PlayerCharacters/CH_HER_Wolf";
		string profileSpriteString2 = "CHA_Wolf";
		string name2 = model.GetName( type2 );
		string citizenDescription2 = model.GetDescription( type2 );
		string specialAbility2 = model.GetSpecialAbility( type2 );
		// Wolf is the dearest premium character at 80. Joey follows at 75, Spark and Pug cost 50,
		// and Blossom, Dragon, Mr Cat and Pearl cost 35.
		InternalPaymentType paymentType2 = InternalPaymentType.PremiumCurrency;
		int cost2 = 80;
	
		Create(playerResource2, profileSpriteString2, type2, name2, citizenDescription2, specialAbility2, paymentType2, cost2);
		
		//Adding Blossom
		PlayerCharacterType type3 = PlayerCharacterType.blossom;
		string playerResource3 = "Prefabs/PlayerCharacters/CH_HER_Blossom";
		string profileSpriteString3 = "CHA_Blossom";
		string name3 = model.GetName( type3 );
		string citizenDescription3 = model.GetDescription( type3 );
		string specialAbility3 = model.GetSpecialAbility( type3 );
		InternalPaymentType paymentType3 = InternalPaymentType.PremiumCurrency;
		int cost3 = 35;
	
		Create(playerResource3, profileSpriteString3, PlayerCharacterType.blossom, name3, citizenDescription3, specialAbility3, paymentType3, cost3);

		//Adding Dragon
		PlayerCharacterType type4 = PlayerCharacterType.dragon;
		string playerResource4 = "Prefabs/PlayerCharacters/CH_HER_Dragon";
		string profileSpriteString4 = "CHA_Dragon";
		string name4 = model.GetName( type4 );
		string citizenDescription4 = model.GetDescription( type4 );
		string specialAbility4 = model.GetSpecialAbility( type4 );
		InternalPaymentType paymentType4 = InternalPaymentType.PremiumCurrency;
		int cost4 = 35;
	
		Create(playerResource4, profileSpriteString4, PlayerCharacterType.dragon, name4, citizenDescription4, specialAbility4, paymentType4, cost4);

		//Adding Mr Cat
		PlayerCharacterType type5 = PlayerCharacterType.mrCat;
		string playerResource5 = "Prefabs/PlayerCharacters/CH_HER_MrCat";
		string profileSpriteString5 = "CHA_Cat";
		string name5 = model.GetName( type5 );
		string citizenDescription5 = model.GetDescription( type5 );
		string specialAbility5 = model.GetSpecialAbility( type5 );
		InternalPaymentType paymentType5 = InternalPaymentType.PremiumCurrency;
		int cost5 = 35;
	
		Create(playerResource5, profileSpriteString5, PlayerCharacterType.mrCat, name5, citizenDescription5, specialAbility5, paymentType5, cost5);

		//Adding Pearl
		PlayerCharacterType type6 = PlayerCharacterType.pearl;
		string playerResource6 = "Prefabs/PlayerCharacters/CH_HER_Pearl";
		string profileSpriteString6 = "CHA_Pearl";
		string name6 = model.GetName( type6 );
		string citizenDescription6 = model.GetDescription( type6 );
		string specialAbility6 = model.GetSpecialAbility( type6 );
		InternalPaymentType paymentType6 = InternalPaymentType.PremiumCurrency;
		int cost6 = 35;
	
		Create(playerResource6, profileSpriteString6, PlayerCharacterType.pearl, name6, citizenDescription6, specialAbility6, paymentType6, cost6);


		PlayerCharacterType type7 = PlayerCharacterType.joey;
		string playerResource7 = "Prefabs/PlayerCharacters/CH_HER_Joey";
		string profileSpriteString7 = "CHA_Joey";
		string name7 = model.GetName( type7 );
		string citizenDescription7 = model.GetDescription( type7 );
		string specialAbility7 = model.GetSpecialAbility( type7 );
		InternalPaymentType paymentType7 = InternalPaymentType.PremiumCurrency;
		int cost7 = 75;
	
		Create(playerResource7, profileSpriteString7, PlayerCharacterType.joey, name7, citizenDescription7, specialAbility7, paymentType7, cost7);

		PlayerCharacterType type8 = PlayerCharacterType.spark;
		string playerResource8 = "Prefabs/PlayerCharacters/CH_HER_Spark";
		string profileSpriteString8 = "CHA_Spark";
		string name8 = model.GetName( type8 );
		string citizenDescription8 = model.GetDescription( type8 );
		string specialAbility8 = model.GetSpecialAbility( type8 );
		InternalPaymentType paymentType8 = InternalPaymentType.PremiumCurrency;
		int cost8 = 50;
	
		Create(playerResource8, profileSpriteString8, PlayerCharacterType.spark, name8, citizenDescription8, specialAbility8, paymentType8, cost8);

		PlayerCharacterType type9 = PlayerCharacterType.pug;
		string playerResource9 = "Prefabs/PlayerCharacters/CH_HER_Pug";
		string profileSpriteString9 = "CHA_Pug";
		string name9 = model.GetName( type9 );
		string citizenDescription9 = model.GetDescription( type9 );
		string specialAbility9 = model.GetSpecialAbility( type9 );
		InternalPaymentType paymentType9 = InternalPaymentType.PremiumCurrency;
		int cost9 = 50;
	
		Create(playerResource9, profileSpriteString9, PlayerCharacterType.pug, name9, citizenDescription9, specialAbility9, paymentType9, cost9);

		//Adding Alice
		PlayerCharacterType type10 = PlayerCharacterType.alice;
		string playerResource10 = "Prefabs/PlayerCharacters/CH_HER_Alice";
		string profileSpriteString10 = "CHA_Alice";
		string name10 = model.GetName( type10 );
		string citizenDescription10 = model.GetDescription( type10 );
		string specialAbility10 = model.GetSpecialAbility( type10 );
		// Soft-currency prices do not fall through the list: Alice 10000, Wally 25000, Captain
		// Beard and Ricki 50000, Misa 100000.
		InternalPaymentType paymentType10 = InternalPaymentType.SoftCurrency;
		int cost10 = 10000;
	
		Create(playerResource10, profileSpriteString10, PlayerCharacterType.alice, name10, citizenDescription10, specialAbility10, paymentType10, cost10);
		
		//Adding Wally
		PlayerCharacterType type11 = PlayerCharacterType.wally;
		string playerResource11 = "Prefabs/PlayerCharacters/CH_HER_Wally";
		string profileSpriteString11 = "CHA_Wally";
		string name11 = model.GetName( type11 );
		string citizenDescription11 = model.GetDescription( type11 );
		string specialAbility11 = model.GetDescription( type11 );
		InternalPaymentType paymentType11 = InternalPaymentType.SoftCurrency;
		int cost11 = 25000;
	
		Create(playerResource11, profileSpriteString11, PlayerCharacterType.wally, name11, citizenDescription11, specialAbility11, paymentType11, cost11);

		PlayerCharacterType type12 = PlayerCharacterType.captinBeard;
		string playerResource12 = "Prefabs/PlayerCharacters/CH_HER_CaptainBeard";
		string profileSpriteString12 = "CHA_Beard";
		string name12 = model.GetName( type12 );
		string citizenDescription12 = model.GetDescription( type12 );
		string specialAbility12 = model.GetDescription( type12 );
		InternalPaymentType paymentType12 = InternalPaymentType.SoftCurrency;
		int cost12 = 50000;
	
		Create(playerResource12, profileSpriteString12, PlayerCharacterType.captinBeard, name12, citizenDescription12, specialAbility12, paymentType12, cost12);
		
		//Adding Ricki
		PlayerCharacterType type13 = PlayerCharacterType.ricki;
		string playerResource13 = "Prefabs/PlayerCharacters/CH_HER_Ricki";
		string profileSpriteString13 = "CHA_Ricki";
		string name13 = model.GetName( type13 );
		string citizenDescription13 = model.GetDescription( type13 );
		string specialAbility13 = model.GetSpecialAbility( type13 );
		InternalPaymentType paymentType13 = InternalPaymentType.SoftCurrency;
		int cost13 = 50000;
	
		Create(playerResource13, profileSpriteString13, PlayerCharacterType.ricki, name13, citizenDescription13, specialAbility13, paymentType13, cost13);
		
		//Adding Misa
		PlayerCharacterType type14 = PlayerCharacterType.misa;
		string playerResource14 = "Prefabs/PlayerCharacters/CH_HER_Misa";
		string profileSpriteString14 = "CHA_Misa";
		string name14 = model.GetName( type14 );
		string citizenDescription14 = model.GetDescription( type14 );
		string specialAbility14 = model.GetSpecialAbility( type14 );
		InternalPaymentType paymentType14 = InternalPaymentType.SoftCurrency;
		int cost14 = 100000;
	
		Create(playerResource14, profileSpriteString14, PlayerCharacterType.misa, name14, citizenDescription14, specialAbility14, paymentType14, cost14);

		PlayerCharacterType type15 = PlayerCharacterType.bamboo;
		string playerResource15 = "Prefabs/PlayerCharacters/CH_HER_Bamboo";
		string profileSpriteString15 = "CHA_Bamboo";
		string name15 = model.GetName( type15 );
		string citizenDescription15 = model.GetDescription( type15 );
		string specialAbility15 = model.GetSpecialAbility( type15 );
		InternalPaymentType paymentType15 = InternalPaymentType.UnlockToken;
		int cost15 = 100;
		
		// Bamboo costs 100 under UnlockToken with BambooToken. The named token argument skips both
		// bool parameters, so they keep their false defaults and ownership comes from saved data.
		Create(playerResource15, profileSpriteString15, PlayerCharacterType.bamboo, name15, citizenDescription15, specialAbility15, paymentType15, cost15, token:UnlockToken.BambooToken);
	
	}

	/// <summary>
	/// Copies the arguments onto a new PlayerCharacter and adds it to the model. Unlike the gun and
	/// cutlass versions, it also sets socialLikeToUnlock, which defaults to false.
	/// </summary>
	private void Create(string resource, string profileResource, PlayerCharacterType playerCharacterType, string name, string description, string specialAbility, InternalPaymentType paymentType, int cost, bool isOwnedOverride = false, bool socialLikeToUnlock = false, UnlockToken token = UnlockToken.None)
	{
		PlayerCharacter playerCharacter = new PlayerCharacter();
	
		playerCharacter.resource = resource;
		playerCharacter.profileResource = profileResource;
		playerCharacter.type = playerCharacterType;

		playerCharacter.name = name;
		playerCharacter.description = description;
		playerCharacter.specialAbility = specialAbility;

		playerCharacter.paymentType = paymentType;
		// Saved ownership is queried only when isOwnedOverride is false, so Eric's entry never
		// consults permanentDataService.
		playerCharacter.isOwned = isOwnedOverride ? true : permanentDataService.GetPlayerCharacterOwned(playerCharacterType);	
		// defaultCost is the price exactly as passed in; nothing here adjusts it for ownership.
		playerCharacter.defaultCost = cost;
		playerCharacter.socialLikeToUnlock = socialLikeToUnlock;
		// token stays None for every character except Bamboo.
		playerCharacter.unlockToken = token;
		model.AddPlayerCharacter(playerCharacter);
	}
}
