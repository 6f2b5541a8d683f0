/*
 * Registers the four enemy projectile prefabs from Prefabs/Projectiles/enemy with the object pool
 * model, seven copies each, through Create.
 */
using IoC;
using UnityEngine;

public class AddEnemyProjectilesToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/Projectiles/enemy/";
	
	public AddEnemyProjectilesToObjectPoolCommand()
	{
		
	}
	
	[Inject]
    public ObjectPoolModel model { private get; set; }
	
	public void Execute()
	{
		Create("Banana", 7);
		Create("Coconut", 7);
		Create("WaterMelon", 7);
		Create("Pineapple", 7);
	}
	
	/// <summary>
	/// Leaving out count gives seven, the same number every call in Execute passes.
	/// </summary>
	private void Create(string type, int count = 7)
	{
		ObjectPoolEntry entry = new ObjectPoolEntry();
		GameObject prefab = Resources.Load(AddEnemyProjectilesToObjectPoolCommand.DIR + type) as GameObject;
        entry.Prefab = prefab;
        entry.Count = count;
        entry.name = prefab.name;
		
        this.model.AddObjectPoolEntry(entry);
	}
	
}
