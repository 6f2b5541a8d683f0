/*
 * Registers boss actors, their projectiles and their sound effects with the object pool model.
 * Unlike the single-folder commands, Create takes the folder as an argument, so Execute picks one
 * of four directory constants for each entry. Every entry holds one copy except
 * CoconutBossProjectile, which holds nine.
 */
using IoC;
using UnityEngine;

public class AddBossessToObjectPoolCommand : Command.ICommand
{
	private const string DIR_KRAKEN_BOSS = "Prefabs/Actors/bossess/KrakenBoss/";
	private const string DIR_CANNON_BOSS = "Prefabs/Actors/bossess/CannonBoss/";
	
	/// <summary>
	/// CannonBossProjectile and CoconutBossProjectile both load from this CannonBoss projectile
	/// folder.
	/// </summary>
	private const string DIR_PROJECTILES = "Prefabs/Projectiles/enemy/bossess/CannonBoss/";
	
	private const string DIR_AUDIO = "Prefabs/Audio/Effects/Bossess/CannonBoss/";
	public AddBossessToObjectPoolCommand()
	{
		
	}
	
	[Inject]
    public ObjectPoolModel model { private get; set; }
	
	public void Execute()
	{
		Create("KrakenBoss", AddBossessToObjectPoolCommand.DIR_KRAKEN_BOSS, 1);
		Create("CannonBoss", AddBossessToObjectPoolCommand.DIR_CANNON_BOSS, 1);
		Create("CannonBossProjectile", AddBossessToObjectPoolCommand.DIR_PROJECTILES, 1);
		Create("CoconutBossProjectile", AddBossessToObjectPoolCommand.DIR_PROJECTILES, 9);
		
		// The remaining entries are CannonBoss sound effects, one copy each, all loaded from
		// DIR_AUDIO.
		Create("CannonBossIntroMusic", AddBossessToObjectPoolCommand.DIR_AUDIO, 1);
		Create("CannonBossCannonsHit", AddBossessToObjectPoolCommand.DIR_AUDIO, 1);
		Create("CannonBossMelonRebound1", AddBossessToObjectPoolCommand.DIR_AUDIO, 1);
		Create("CannonBossMelonRebound2", AddBossessToObjectPoolCommand.DIR_AUDIO, 1);
		Create("CannonBossMelonRebound3", AddBossessToObjectPoolCommand.DIR_AUDIO, 1);
		Create("CannonBossMelonRebound4", AddBossessToObjectPoolCommand.DIR_AUDIO, 1);
		Create("CannonBossMelonRebound5", AddBossessToObjectPoolCommand.DIR_AUDIO, 1);
		Create("CannonBossCannonFire", AddBossessToObjectPoolCommand.DIR_AUDIO, 1);
		Create("CannonBossBarrelRotate", AddBossessToObjectPoolCommand.DIR_AUDIO, 1);
		Create("CannonBossMelonLockon", AddBossessToObjectPoolCommand.DIR_AUDIO, 1);
		Create("CannonBossFailPhase", AddBossessToObjectPoolCommand.DIR_AUDIO, 1);
		Create("CannonBossLaugh", AddBossessToObjectPoolCommand.DIR_AUDIO, 1);
		Create("CannonBossDeath", AddBossessToObjectPoolCommand.DIR_AUDIO, 1);
		Create("CannonBossHurt", AddBossessToObjectPoolCommand.DIR_AUDIO, 1);
		Create("CannonBossHurt2", AddBossessToObjectPoolCommand.DIR_AUDIO, 1);
		Create("CannonBossHurt3", AddBossessToObjectPoolCommand.DIR_AUDIO, 1);
		Create("CannonBossDazed", AddBossessToObjectPoolCommand.DIR_AUDIO, 1);
		Create("CannonBossLife1", AddBossessToObjectPoolCommand.DIR_AUDIO, 1);
		Create("CannonBossLife2", AddBossessToObjectPoolCommand.DIR_AUDIO, 1);
		Create("CannonBossLife3", AddBossessToObjectPoolCommand.DIR_AUDIO, 1);
		Create("CannonBossRemoved", AddBossessToObjectPoolCommand.DIR_AUDIO, 1);
	}
	
	/// <summary>
	/// There is no default directory, so every call must name one; the path is dir + type, e.g.
	/// DIR_PROJECTILES + 'CoconutBossProjectile'.
	/// </summary>
	private void Create(string type, string dir, int count = 1)
	{
	    ObjectPoolEntry entry = new ObjectPoolEntry();
		GameObject prefab = Resources.Load(dir + type) as GameObject;
	    entry.Prefab = prefab;
	    entry.Count = count;
	    // The entry name comes from the loaded asset, so a prefab whose asset name differs from
	    // type is pooled under the asset name; a missing asset leaves prefab null and this line
	    // throws.
	    entry.name = prefab.name;
	    this.model.AddObjectPoolEntry(entry);
	}

}
