/*
 * Registers the enemy prefabs from Prefabs/Actors/Enemies with the object pool model. Each Create
 * call loads a prefab and adds an ObjectPoolEntry. Most enemies get six copies; EnemyStatic gets
 * twelve and EnemyTrapDoor eighteen.
 */
using IoC;
using UnityEngine;

public class AddEnemiesToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/Actors/Enemies/";
	
	public AddEnemiesToObjectPoolCommand()
	{
		
	}
	
	[Inject]
    public ObjectPoolModel model { private get; set; }
	
	public void Execute()
	{
		Create("EnemyStatic", DIR, 12);
		Create("EnemyStaticDouble", DIR, 6);
		Create("EnemyProjectile", DIR, 6);
		
		Create("EnemyStaticThreeHit", DIR, 6);
		
        Create("EnemyCannon", DIR, 6);

		Create("EnemyProjectileMage", DIR, 6);
		 
		Create("EnemyShieldProjectile", DIR, 6);
		Create("EnemyShieldBombProjectile", DIR, 6);
		Create("EnemyStaticShield", DIR, 6);
		Create("EnemyStaticShieldBomb", DIR, 6);
		
		// Eighteen copies, the largest count in this list, three times the usual six.
		Create("EnemyTrapDoor", DIR, 18);
		
		Create("EnemyCoinCollector", DIR, 6);
		
		Create("EnemyVenusFlyTrap", DIR, 6);
		
		Create("EnemyExplodingPlant", DIR, 6);
		
		Create("EnemyTotemPilla", DIR, 6);
		Create("EnemyTotemBlockSpiked", DIR, 6);
		
		Create("EnemyBaboon", DIR, 6);
		Create("EnemyMineCart", DIR, 6);
		Create("EnemyBambooCannon", DIR, 6);
		Create("FireWall", DIR, 6);
	}
	
	/// <summary>
	/// Every call in Execute passes DIR, which equals the default directory, and an explicit count,
	/// so both defaults apply only to callers that leave them out.
	/// </summary>
	private void Create(string type, string dir = "Prefabs/Actors/Enemies/", int count = 6)
	{
	    ObjectPoolEntry entry = new ObjectPoolEntry();
		GameObject prefab = Resources.Load(dir + type) as GameObject;
	    entry.Prefab = prefab;
	    entry.Count = count;
	    entry.name = prefab.name;
	
	    this.model.AddObjectPoolEntry(entry);
		
	}
}
