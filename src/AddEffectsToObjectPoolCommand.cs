/*
 * Registers visual effect prefabs from Prefabs/Effects with the object pool model. Execute gives
 * each effect its copy count, from one for TimeFreezeEffect or BossDefeatEffect up to twelve for
 * RockHitEffect, and Create turns each name into a loaded ObjectPoolEntry.
 */
using IoC;
using UnityEngine;

public class AddEffectsToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/Effects/";
	
	public AddEffectsToObjectPoolCommand()
	{
		
	}
	
	[Inject]
    public ObjectPoolModel model { private get; set; }
	
	public void Execute()
	{
		Create("EnemyHitEffect", 6);
		Create("SmokeTrailEffect", 7);
		Create("BarrelHitEffect", 5);
		Create("PlayerBombExplosionEffect", 5);
		
		Create("EnemyDisappearEffect", 5);
		Create("EnemyMageChangePositionEffect", 3);
		
		Create("ExplodingBarrelEffect", 5);
		Create("TikiChangeStateEffect", 5);
		Create("TikiChangePoofEffect", 5);
		Create("CoinPickUpEffect", 6);
		Create("ComboFirework", 3);
		Create("RockHitEffect", 12);
		
		Create("StaticDoubleHitEffect", 5);
		Create("ProjectileTornado", 5);
		
		Create("PowerUpEffect", 2);
		
		Create("PlayerCharacterSmokeTrail", 2);
		
		Create("CannonSmoke", 5);
		
		Create("CactusHit", 5);
		
		Create("TikiTotemSpikeHit", 5);
		Create("PlayerCharacterCutlassSlash", 2);
		
		Create("AreaSkipEffect", 10);
		Create("LightningStrikeEffect", 10);
		
		// Split effects are separate prefabs for each half (left and right, or top and bottom), so
		// each half is pooled with its own count.
		Create("CoconutExplodingLeft", 5);
		Create("CoconutExplodingRight", 5);
		
		Create("BananaExplodingLeft", 7);
		Create("BananaExplodingRight", 7);

		Create("PineappleTop", 5);
		Create("PineappleBottom", 5);

		Create("OrangeLeft", 7);
		Create("OrangeRight", 7);
		
		Create("SnowBallHitEffect", 7);
		
		Create("OneHitExploding", 6);
		
		Create("EnemyProjectileHit", 5);
		Create("BossDefeatEffect", 1);
		
		Create("CannonBossBarrelHitEffect", 3);
		Create("BossHitCorrectGreen", 1);
		Create("BossMissFailRed", 1);
		
		Create("TimeFreezeEffect", 1);
		Create("LightningBolt", 3);
	}
	
	/// <summary>
	/// The default of five is not used here, since every call in Execute passes a count.
	/// </summary>
	private void Create(string type, int count = 5)
	{
		ObjectPoolEntry entry = new ObjectPoolEntry();
		GameObject prefab = Resources.Load(AddEffectsToObjectPoolCommand.DIR + type) as GameObject;
        entry.Prefab = prefab;
        entry.Count = count;
        // The name is taken from the loaded prefab; a missing asset leaves prefab null and this
        // line throws.
        entry.name = prefab.name;
		
        this.model.AddObjectPoolEntry(entry);
	}
}
