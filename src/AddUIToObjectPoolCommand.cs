/*
 * Registers UI pool entries: a TouchCursor prefab loaded from Prefabs/UI, and two NGUI sprite
 * objects, Hand and Target, built in code. Each sprite entry takes its image from the atlas in
 * AtlasModel, using the entry name as the sprite name.
 */
using IoC;
using UnityEngine;

public class AddUIToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/UI/";
	
	public AddUIToObjectPoolCommand()
	{
		
	}
	
	[Inject]
    public ObjectPoolModel model { private get; set; }

	[Inject]
	public AtlasModel atlasModel {private get;set;}
	
	public void Execute()
	{
		Create("TouchCursor", 1);
		
		CreateNGUISprite("Hand", 1);
		CreateNGUISprite("Target", 6);
	}
	
	private void CreateNGUISprite(string type, int count)
	{
		// new GameObject() places this template in the open scene, unlike the assets loaded in
		// Create.
		GameObject prefab = new GameObject();
		prefab.name = type;
		// Layer 5 is Unity's built-in UI layer.
		prefab.layer = 5;
		UISprite sprite = prefab.AddComponent<UISprite>();
		// The atlas must be set before spriteName, which picks a sprite out of it by the same name
		// as the entry.
		sprite.atlas = atlasModel.graphicsReferenceAtlas;
		sprite.spriteName = type;
		ObjectPoolEntry entry = new ObjectPoolEntry();
        entry.Prefab = prefab;
        entry.Count = count;
        entry.name = prefab.name;
		
        this.model.AddObjectPoolEntry(entry);
	}
	
	private void Create(string type, int count = 5)
	{
		ObjectPoolEntry entry = new ObjectPoolEntry();
		GameObject prefab = Resources.Load(AddUIToObjectPoolCommand.DIR + type) as GameObject;
        entry.Prefab = prefab;
        entry.Count = count;
        entry.name = prefab.name;
        this.model.AddObjectPoolEntry(entry);
	}
}
