/*
 * Registers four bomb prefabs from Prefabs/Actors/Enemies/Bombs with the object pool model, four
 * copies each, by loading every prefab and adding it as an ObjectPoolEntry.
 */
using IoC;
using UnityEngine;

public class AddBombsToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/Actors/Enemies/Bombs/";
	
	public AddBombsToObjectPoolCommand()
	{
		
	}
	
	[Inject]
    public ObjectPoolModel model { private get; set; }
	
	public void Execute()
	{
		Create("Bomb", 4);
		Create("BombOrbit", 4);
		Create("BombTranslate", 4);
		Create("BombChained", 4);
	}
	
	/// <summary>
	/// Every call passes 4, the same as the default.
	/// </summary>
	private void Create(string type, int count = 4)
	{
	    ObjectPoolEntry entry = new ObjectPoolEntry();
		GameObject prefab = Resources.Load(AddBombsToObjectPoolCommand.DIR + type) as GameObject;
	    entry.Prefab = prefab;
	    entry.Count = count;
	    entry.name = prefab.name;
	    this.model.AddObjectPoolEntry(entry);
	}
}
