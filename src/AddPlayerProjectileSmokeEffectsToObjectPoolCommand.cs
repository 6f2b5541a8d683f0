/*
 * Registers the player's projectile smoke effects from Prefabs/Projectiles/player/smoke with the
 * object pool model, seven copies each.
 */
using IoC;
using UnityEngine;

public class AddPlayerProjectileSmokeEffectsToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/Projectiles/player/smoke/";
	
	public AddPlayerProjectileSmokeEffectsToObjectPoolCommand()
	{
		
	}
	
	[Inject]
    public ObjectPoolModel model { private get; set; }

	[Inject]
	public PlayerModel playerModel {private get;set;}
	
	public void Execute()
	{
		// The first entry depends on the player's current projectile, read from PlayerModel when
		// Execute runs; if it names PlayerSmokeBall or PlayerSmokeBomb, that name is registered
		// twice.
		string playerSmokeType = playerModel.playerProjectile.smokeAssetName;
		Create(playerSmokeType, 7);
		
		Create("PlayerSmokeBall", 7);
		Create("PlayerSmokeBomb", 7);
	}
	
	private void Create(string type, int count = 5)
	{
	    ObjectPoolEntry entry = new ObjectPoolEntry();
		GameObject prefab = Resources.Load(AddPlayerProjectileSmokeEffectsToObjectPoolCommand.DIR + type) as GameObject;
	    entry.Prefab = prefab;
	    entry.Count = count;
	    entry.name = prefab.name;
		
	    this.model.AddObjectPoolEntry(entry);
	}
}
