/*
 * Registers the single environment prefab, CannonGunBomb, from Prefabs/Environment with the object
 * pool model as one pooled copy.
 */
using IoC;
using UnityEngine;

public class AddEnvionmentToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/Environment/";
	
	public AddEnvionmentToObjectPoolCommand()
	{
		
	}
	
	[Inject]
    public ObjectPoolModel model { private get; set; }
	
	public void Execute()
	{
		Create("CannonGunBomb", 1);
	}
	
	/// <summary>
	/// The default of five applies only to calls that omit the count; Execute passes 1.
	/// </summary>
	private void Create(string type, int count = 5)
	{
		ObjectPoolEntry entry = new ObjectPoolEntry();
		GameObject prefab = Resources.Load(AddEnvionmentToObjectPoolCommand.DIR + type) as GameObject;
        entry.Prefab = prefab;
        entry.Count = count;
        entry.name = prefab.name;
		
        this.model.AddObjectPoolEntry(entry);
	}
}
