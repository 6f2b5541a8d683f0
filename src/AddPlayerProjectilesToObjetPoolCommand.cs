/*
 * Registers player projectile prefabs from Prefabs/Projectiles/player with the object pool model,
 * seven copies each.
 */
using IoC;
using UnityEngine;

public class AddPlayerProjectilesToObjetPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/Projectiles/player/";
	
	public AddPlayerProjectilesToObjetPoolCommand()
	{
		
	}
	
	[Inject]
    public ObjectPoolModel model { private get; set; }

	[Inject]
	public PlayerModel playerModel {private get;set;}
	
	public void Execute()
	{
		// The first prefab is whichever projectile PlayerModel holds when Execute runs;
		// CH_HER_Bomb and CH_HER_Ball are added in every case.
		string playerType = playerModel.playerProjectile.assetName;
		Create(playerType, 7);
		
		Create("CH_HER_Bomb", 7);
		Create("CH_HER_Ball", 7);
	}
	
	private void Create(string type, int count = 5)
	{
		ObjectPoolEntry entry = new ObjectPoolEntry();
		GameObject prefab = Resources.Load(AddPlayerProjectilesToObjetPoolCommand.DIR + type) as GameObject;
        entry.Prefab = prefab;
        entry.Count = count;
        entry.name = prefab.name;
		
        this.model.AddObjectPoolEntry(entry);
	}
}
