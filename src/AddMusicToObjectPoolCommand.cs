/*
 * Registers music prefabs from Prefabs/Audio/Music with the object pool model, one copy each.
 */
using IoC;
using UnityEngine;

public class AddMusicToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/Audio/Music/";
	
	public AddMusicToObjectPoolCommand()
	{
		
	}
	
	[Inject]
    public ObjectPoolModel model { private get; set; }

	[Inject]
	public SceneModel sceneModel {private get;set;}
	
	public void Execute()
	{

		Create("GameMusic", 1);
		Create("CoinRushMusic", 1);

		// Game and coin rush music are always added; menu music is skipped only while the current
		// scene is the game scene.
		if(sceneModel.currentScene != GameScenes.Game)
			Create("MenuMusic", 1);	
	}
	
	private void Create(string type, int count = 1)
	{
		GameObject prefab = Resources.Load(AddMusicToObjectPoolCommand.DIR + type) as GameObject;
		ObjectPoolEntry entry = new ObjectPoolEntry();
        entry.Prefab = prefab;
        entry.Count = count;
        entry.name = prefab.name;
		
        this.model.AddObjectPoolEntry(entry);
	}
}
