/*
 * Fills PlayerProjectileModel with eight entries: six selectable projectiles plus OneHit and Bomb.
 * Each entry gets an asset name, a resource path built by prefixing PLAYER_DIR, a smoke asset name
 * and a profile sprite, plus name and ability text from the model. Create builds a
 * PlayerProjectile whose ownership is forced or read from saved data, and adds it to the model.
 */
using IoC;
using UnityEngine;

public class SetUpPlayerProjectilesCommand : Command.ICommand
{
	[IoC.Inject] public PlayerProjectileModel model {private get; set;} 

  [IoC.Inject] public IPermanentDataService permanentDataService {private get; set;}

	private const string PLAYER_DIR = "Prefabs/Projectiles/player/";
	private const string SMOKE_DIR = PLAYER_DIR + "smoke/";

	public void Execute()
	{
		// Logs to the Unity console each time the catalogue is built.
		Debug.Log ("SetUpPlayerProjectilesCommand");

		//Last one is the sprite for the player on the scoreboard.
		PlayerProjectileType type = PlayerProjectileType.Cork;
		string assetName = "CH_HER_Cork";
		// Resource paths are PLAYER_DIR plus the asset name: Prefabs/Projectiles/player/ plus
		// CH_HER_Cork gives Prefabs/Projectiles/player/CH_HER_Cork.
		string resource = PLAYER_DIR + assetName;
		string smokeAssetName = "PlayerSmokeCork";
		string profileString = "PR_01";
		string name = model.GetName( type );
		string specialAbility = model.GetSpecialAbility( type );
		// Cork is the only entry with isOwnedOverride true, passed by name so that token keeps its
		// default; it is free under Other.
		Create( assetName, resource,  smokeAssetName, profileString, type, name, specialAbility, InternalPaymentType.Other, 0, isOwnedOverride: true );

		type = PlayerProjectileType.Glove;
		string assetName2 = "CP_HER_Glove";
		string resource2 = PLAYER_DIR + assetName2;
		string smokeAssetName2 = "PlayerSmokeGlove";
		string profileString2 = "PR_03";
		name = model.GetName( type );
		specialAbility = model.GetSpecialAbility( type );
		// Glove and Soda cost 5000 and 10000 soft currency; Chick and Donut cost 5 premium, and
		// Teddy costs 10.
		Create( assetName2, resource2, smokeAssetName2, profileString2, type, name, specialAbility, InternalPaymentType.SoftCurrency, 5000 );
		
		type = PlayerProjectileType.Soda;
		string assetName3 = "CP_HER_Soda";
		string resource3 = PLAYER_DIR + assetName3;
		string smokeAssetName3 = "PlayerSmokeSoda";
		string profileString3 = "PR_04";
		name = model.GetName( type );
		specialAbility = model.GetSpecialAbility( type );
		Create( assetName3 , resource3, smokeAssetName3, profileString3, type, name, specialAbility, InternalPaymentType.SoftCurrency, 10000 );
		
		type = PlayerProjectileType.Chick;
		string assetName6 = "CP_HER_Chick";
		string resource6 = PLAYER_DIR + assetName6;
		string smokeAssetName6 = "PlayerSmokeChick";
		string profileString6 = "PR_06";
		name = model.GetName( type );
		specialAbility = model.GetSpecialAbility( type );
		Create( assetName6, resource6, smokeAssetName6, profileString6, type, name, specialAbility, InternalPaymentType.PremiumCurrency, 5 );

		type = PlayerProjectileType.Donut;
		string assetName7 = "CP_HER_Donut";
		string resource7 = PLAYER_DIR + assetName7;
		string smokeAssetName7 = "PlayerSmokeDonut";
		string profileString7 = "PR_02";
		name = model.GetName( type );
		specialAbility = model.GetSpecialAbility( type );
		Create( assetName7 , resource7, smokeAssetName7, profileString7, type, name, specialAbility, InternalPaymentType.PremiumCurrency, 5 );
		
		type = PlayerProjectileType.Teddy;
		string assetName8 = "CP_HER_Teddy";
		string resource8 = PLAYER_DIR + assetName8;
		string smokeAssetName8 = "PlayerSmokeTeddy";
		string profileString8 = "PR_05";
		name = model.GetName( type );
		specialAbility = model.GetSpecialAbility( type );
		Create( assetName8, resource8, smokeAssetName8, profileString8, type, name, specialAbility, InternalPaymentType.PremiumCurrency, 10 );

		//One hit projectile
		type = PlayerProjectileType.OneHit;
		string assetName4 = "CH_HER_Ball";
		string resource4 = PLAYER_DIR + assetName4;
		string smokeAssetName4 = "PlayerSmokeBall";
		// OneHit and Bomb pass null for profile, name and ability and cost 0 under Other, so they
		// carry no display text. Their isOwned still comes from saved data.
		string profileString4 = null;
		name = null;
		specialAbility = null;
		Create( assetName4, resource4, smokeAssetName4, profileString4, type, name, specialAbility, InternalPaymentType.Other, 0 );

		//Bomb projectile
		type = PlayerProjectileType.Bomb;
		string assetName5 = "CH_HER_Bomb";
		string resource5 = PLAYER_DIR + assetName5;
		string smokeAssetName5 = "PlayerSmokeBomb";
		string profileString5 = null;
		name = null;
		specialAbility = null;
		Create( assetName5, resource5, smokeAssetName5, profileString5, type, name, specialAbility, InternalPaymentType.Other, 0 );
	}
	
	/// <summary>
	/// Unlike the other setup commands, this one also stores the asset name and the smoke asset
	/// name, and takes the asset name separately from the resource path built from it.
	/// </summary>
	private void Create(string assetName, string resource, string smokeAssetName, string profileResource, PlayerProjectileType type, string name, string specialAbility, InternalPaymentType paymentType, int cost, bool isOwnedOverride = false, UnlockToken token = UnlockToken.None)
	{
		PlayerProjectile playerProjectile = new PlayerProjectile();
		
		playerProjectile.assetName = assetName;
		playerProjectile.resource = resource;
		playerProjectile.smokeAssetName = smokeAssetName;
		playerProjectile.profileResource = profileResource;
		playerProjectile.type = type;

		playerProjectile.name = name;
		playerProjectile.specialAbility = specialAbility;

		playerProjectile.paymentType = paymentType;
		// GetPlayerProjectileOwned is queried for every entry except Cork.
		playerProjectile.isOwned = isOwnedOverride ? true : permanentDataService.GetPlayerProjectileOwned(type);	
		playerProjectile.defaultCost = cost;
		playerProjectile.unlockToken = token;
		
		model.AddPlayerProjectile(playerProjectile);
	}
}
