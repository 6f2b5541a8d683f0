/*
 * Registers the coin prefabs from Prefabs/Coins with the object pool model: 28 copies of SmallCoin
 * and 2 of LargeCoin, each loaded and added as an ObjectPoolEntry by Create.
 */
using IoC;
using UnityEngine;

public class AddCoinsToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/Coins/";
	
	public AddCoinsToObjectPoolCommand()
	{
		
	}
	
	[Inject]
    public ObjectPoolModel model { private get; set; }
	
	public void Execute()
	{
		Create("SmallCoin", 28);
		Create("LargeCoin", 2);
	}
	
	private void Create(string type, int count = 5)
	{
		ObjectPoolEntry entry = new ObjectPoolEntry();
		GameObject prefab = Resources.Load(AddCoinsToObjectPoolCommand.DIR + type) as GameObject;
        entry.Prefab = prefab;
        entry.Count = count;
        entry.name = prefab.name;
		
        this.model.AddObjectPoolEntry(entry);
	}
}
