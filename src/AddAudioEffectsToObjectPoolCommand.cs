/*
 * Registers the in-game sound effect prefabs with the object pool model. Execute lists each effect
 * with the number of copies to hold, and Create loads it from Prefabs/Audio/Effects and adds an
 * ObjectPoolEntry. Most effects get one copy; ones that may overlap get more, such as PistolPop
 * with six and Coin with ten.
 */
using IoC;
using UnityEngine;

public class AddAudioEffectsToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/Audio/Effects/";
	
	public AddAudioEffectsToObjectPoolCommand()
	{
		
	}
	
	[Inject]
    public ObjectPoolModel model { private get; set; }
	
	public void Execute()
	{
		Create("PistolPop", 6);
		Create("Coin", 10);
		Create("CoinLarge", 2);
		
		Create("EnemyProjectileThrow", 3);
		Create("WitchDoctorDisappear", 2);
		
		Create("TikiTransformation", 3);
		Create("TikiTransformationLava", 3);
		
		Create("PowerUpStart", 1);
		Create("PowerUpCountDown", 1);
		Create("PowerUpEnd", 1);
		
		Create("CoconutFire", 3);
		Create("StaticDouble", 3);
		
		Create("ExplodingBarrelAudio", 1);
		Create("CrateSmash", 2);
		Create("BarrelSmash", 2);
		
		Create ("BoomSplat", 1);
		
		Create("TrapdoorOpen", 2);
		Create("TrapdoorClose", 2);

		// ContinueAudio through MissionSetComplete, MysteryBox and StartGameSound are also
		// registered by the menu audio command, which the menu pool controller runs instead of
		// this one.
		Create("ContinueAudio", 1);
		Create("PurchasedAudio", 1);
		Create("MissionGoalComplete", 1);
		Create("MissionSetComplete", 1);
		
		Create("Footsteps1", 1);
		Create("Footsteps2", 1);
		Create("Footsteps3", 1);
		Create("Footsteps4", 1);

		Create("ActorTargeted1", 1);
		Create("ActorTargeted2", 1);
		Create("ActorTargeted3", 1);
		Create("ActorTargeted4", 1);
		Create("ActorTargeted5", 1);
		Create("ActorTargeted6", 1);

		Create("CactusHitAudio", 2);
		Create("MonkeyHit", 1);
		Create("CoinCollectorHit", 1);
		Create("HighScore", 1);
		
		Create("LavaTouch", 1);
		Create("BananaSlice", 3);
		Create("CoconutSlice", 3);
		
		Create("MysteryBox", 1);
		
		Create("Combo1", 1);
		Create("Combo2", 1);
		Create("Combo3", 1);
	
		Create("BannerAppear", 1);
		Create("AreaBannerAppear", 1);
		Create("AreaBannerDisappear", 1);
		
		Create("PlayerHitByProjectile", 1);
		Create("StartGameSound", 1);
		
		Create("TreasureChestOpenPositive", 1);
		Create("TreasureChestOpenNegative", 1);
		Create("RockHammerHit", 2);
		Create("MultiplierPowerUpHit", 1);
		Create("CoinHookPowerUp", 1);
		Create("CutlassSwipe", 1);
		Create("CutlassPowerUp", 1);
		
		Create("PistolOneHitShot", 6);
		Create("PistolCannon", 6);
		
		Create("DifficultyBanner", 1);
		
		Create("CameraZoomIn", 1);
		Create("CameraZoomOut", 1);
		
		Create("DailyChallengePickUp", 1); 
		Create("DailyChallengePutDown", 1);
		Create("DailyChallengePowerUp", 1);
		
		Create("ButtonResumeGame", 1);
	}
	
	/// <summary>
	/// The default of one is not relied on here, since every call in Execute passes a count.
	/// </summary>
	private void Create(string type, int count = 1)
	{
		// The path is the fixed folder plus the name, e.g. 'Prefabs/Audio/Effects/Coin'.
		GameObject prefab = Resources.Load(AddAudioEffectsToObjectPoolCommand.DIR + type) as GameObject;
		ObjectPoolEntry entry = new ObjectPoolEntry();
        entry.Prefab = prefab;
        entry.Count = count;
        // Uses the loaded prefab's name for the entry; a name with no asset behind it leaves
        // prefab null and this read throws.
        entry.name = prefab.name;
		
        this.model.AddObjectPoolEntry(entry);
	}
}
