/*
 * Registers the sound effects the menu uses, loaded from Prefabs/Audio/Effects, with the object
 * pool model: one copy each except SelectTick, which gets four.
 */
using IoC;
using UnityEngine;

public class AddMenuAudioEffectsToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/Audio/Effects/";
	
	public AddMenuAudioEffectsToObjectPoolCommand()
	{
		
	}
	
	[Inject]
    public ObjectPoolModel model { private get; set; }
	
	public void Execute()
	{
		Create("ContinueAudio", 1);
		Create("PurchasedAudio", 1);
		Create("MissionGoalComplete", 1);
		Create("MissionSetComplete", 1);
		
		Create("SelectTick", 4);
		
		Create("MysteryBox", 1);
		
		Create("StartGameSound", 1);
	}
	
	private void Create(string type, int count = 1)
	{
		GameObject prefab = Resources.Load(AddMenuAudioEffectsToObjectPoolCommand.DIR + type) as GameObject;
		ObjectPoolEntry entry = new ObjectPoolEntry();
        entry.Prefab = prefab;
        entry.Count = count;
        // The name comes from the loaded prefab, so a missing asset leaves prefab null and this
        // read throws.
        entry.name = prefab.name;
		
        this.model.AddObjectPoolEntry(entry);
	}
}
